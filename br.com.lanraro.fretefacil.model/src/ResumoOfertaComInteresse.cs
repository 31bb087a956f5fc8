/*
 * Flattened view of an offer with one InteresseEmPedido: author, id, status, a Situacao text,
 * title, expiry, extra info, cancel reason and voucher. Unlike Oferta, the constructor sets
 * nothing, so its strings start null.
 */
using System;

namespace br.com.lanraro.fretefacil.model
{
	/// <summary>Resumo de oferta com interesse</summary>
    public class ResumoOfertaComInteresse
    {
        public ResumoOfertaComInteresse()
        {
        }

        public InteresseEmPedido Interesse { get; set; }

		public Usuario Autor { get; set; }

		public long IdOferta { get; set; }

		public Status Status { get; set; }

		public string Situacao { get; set; }

		public string Titulo { get; set; }

		public DateTime DataExpiracao { get; set; }

		public string InfoAdicional { get; set; }

		public string MotivoCancelamento { get; set; }

        public string Voucher { get; set; }
    }
}
