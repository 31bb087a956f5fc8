/*
 * Base account record for shippers and carriers: identity, contact, premium and trial dates,
 * notification settings, company and received reviews. TipoConta tells the two apart and is read
 * through IsEmbarcador, and Transportador builds on the copy constructor to carry an existing user
 * into the subclass.
 */
using System;
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
    public class Usuario
    {
        public Usuario()
        {
			// Only ReviewsRecebidas is created; Configuracao and Empresa start null.
			ReviewsRecebidas = new List<Review>();
        }
        
        /// <summary>
        /// Copies every settable property from the source; Configuracao, Empresa and
        /// ReviewsRecebidas end up as the same objects, not clones.
        /// </summary>
        public Usuario(Usuario usuario)
        {
            IdUsuario = usuario.IdUsuario;
            AvaliacaoMedia = usuario.AvaliacaoMedia;
            PrimeiroNome = usuario.PrimeiroNome;
            UltimoNome = usuario.UltimoNome;
            ExpiracaoPremium = usuario.ExpiracaoPremium;
            DataAssinaturaTeste = usuario.DataAssinaturaTeste;
            Configuracao = usuario.Configuracao;
            DDD = usuario.DDD;
            Telefone = usuario.Telefone;
            Email = usuario.Email;
            Senha = usuario.Senha;
            Empresa = usuario.Empresa;
            ReviewsRecebidas = usuario.ReviewsRecebidas;
            TipoConta = usuario.TipoConta;
            JaFizNegocio = usuario.JaFizNegocio;
        }

        /// <summary>
        /// Any TipoConta other than Embarcador, including an unset 0, gives false.
        /// </summary>
        public bool IsEmbarcador()
        {
            return TipoConta == TipoConta.Embarcador;
        }

        public long IdUsuario { get; set; }

		public double AvaliacaoMedia { get; set; }

        public String PrimeiroNome { get; set; }

		public String UltimoNome { get; set; }

        public DateTime ExpiracaoPremium { get; set; }

		public DateTime DataAssinaturaTeste { get; set; }

		public Configuracao Configuracao { get; set; }

		public String DDD { get; set; }

		public String Telefone { get; set; }

		public String Email { get; set; }

		public String Senha { get; set; }

		public Empresa Empresa { get; set;}

        public IList<Review> ReviewsRecebidas { get; set; }

        public TipoConta TipoConta { get; set; }

        public Boolean JaFizNegocio { get; set; }

        /// <summary>
        /// Joins with one space; a null part becomes empty, so a null UltimoNome gives the first
        /// name followed by a trailing space.
        /// </summary>
        public string NomeCompleto
        {
            get
            {
                return PrimeiroNome + " " + UltimoNome;
            }
        }
    }
}
