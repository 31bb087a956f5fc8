/*
 * A Promocao is an Oferta with a price and currency, origin and destination given as state, city
 * and coordinates, and a list of plain Interesse entries with one chosen.
 */
using System;
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
    public class Promocao : Oferta
    {        
        public Promocao()
        {
            Interesses = new List<Interesse>();
        }
		
		/// <summary>
		/// Copies only IdOferta, Autor, Titulo and Status from the Oferta; Interesses is a new
		/// empty list and other members keep their defaults.
		/// </summary>
		public static Promocao PromocaoFromOfertaBuscaVoucher(Oferta oferta)
        {
            return new Promocao { IdOferta = oferta.IdOferta, Autor = oferta.Autor, Titulo = oferta.Titulo, Status = oferta.Status };
        }

		public TipoMoeda MoedaPreco { get; set; }

		public Double Preco { get; set; }

		public Interesse InteresseEscolhido { get; set; }

        public String UfOrigem { get; set; }

        public String UfDestino { get; set; }

        public String CidadeDeOrigem { get; set; }

        public String CidadeDeDestino { get; set; }

        public IList<Interesse> Interesses { get; set; }

        public Double LatitudeOrigem { get; set; }
        
        public Double LongitudeOrigem { get; set; }

        public Double LatitudeDestino { get; set; }

        public Double LongitudeDestino { get; set; }
    }
}
