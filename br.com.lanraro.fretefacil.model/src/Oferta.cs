/*
 * Base for Pedido, Promocao and OfertaTrajeto, holding what an offer has in common: author, dates,
 * status history, cargo size, weight and value, delivery proof and trajeto. The constructor sets
 * the three schedule dates to local midnight of today and gives the history list, the two text
 * fields and the proof non-null values, so screens can bind without null checks. DiasParaExpirar
 * measures DataExpiracao against today's midnight in whole days.
 */
using System;
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
    public class Oferta
    {
        public Oferta()
        {
            Historico = new List<HistoricoStatus>();
            MotivoCancelamento = string.Empty;
            InfoAdicional = string.Empty;

            var hoje = DateTime.Now;
            // Midnight today with Kind Local, so these dates carry no time part until set.
            var meiaNoite = new DateTime(hoje.Year, hoje.Month, hoje.Day, 0, 0, 0, DateTimeKind.Local);
            DataDeChegada = meiaNoite;
            DataDeSaida = meiaNoite;
            DataExpiracao = meiaNoite;

            Comprovante = new ComprovanteEntrega();
        }

        /// <summary>
        /// Example: expiry tomorrow at 00:00 gives 1, tomorrow at 18:00 also gives 1 because the
        /// cast truncates 1.75, and yesterday at 00:00 gives -1.
        /// </summary>
        public int DiasParaExpirar()
        {
            var hoje = DateTime.Now;
            // Built without a Kind, unlike the constructor, so it is Unspecified.
            var meiaNoite = new DateTime(hoje.Year, hoje.Month, hoje.Day, 0, 0, 0);
            TimeSpan diasParaExpirar = DataExpiracao.Subtract(meiaNoite);
            return (int)diasParaExpirar.TotalDays;
        }

        public Usuario Autor { get; set; }
        
        public long IdOferta { get; set; }
		
		public DateTime DataCriacao { get; set; }
		
		public String InfoAdicional { get; set; }

        public DateTime DataExpiracao { get; set; }

        public IList<HistoricoStatus> Historico { get; set; }

        public Status Status { get; set; }

        public DateTime DataAlteracaoStatus { get; set; }

        public Double Altura { get; set; }

        public Double Largura { get; set; }

        public Double Profundidade { get; set; }

        public Double PesoCarga { get; set; }

        public Double ValorCarga { get; set; }

        public TipoMoeda MoedaValorCarga { get; set; }

        public ComprovanteEntrega Comprovante { get; set; }

        public String MotivoCancelamento { get; set; }

        public Trajeto Trajeto { get; set; }

        public TipoFrete TipoDeFrete { get; set; }

        public TipoFrete TipoFretePai { get; set; }

        public DateTime DataDeChegada { get; set; }

        public DateTime DataDeSaida { get; set; }
        
        public String Titulo { get; set; }
		
		public Boolean DeiInteresse { get; set; }
		
		public string VoucherLocalizacao { get; set; }

        public string SenhaVoucherLocalizacao { get; set; }
    }
}
