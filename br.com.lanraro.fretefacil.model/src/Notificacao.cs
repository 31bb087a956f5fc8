/*
 * One notification: its time, the TipoAcao behind it, a raw JSON payload string and a read flag.
 */
using System;
namespace br.com.lanraro.fretefacil.model
{
	public class Notificacao
	{
		public Notificacao()
		{
		}

        public static string NOTIFICACAO_NOVA_MENSAGEM = "NOTIFICACAO_NOVA_MENSAGEM";

		public DateTime Horario { get; set; }

		public TipoAcao Acao { get; set; }

		public string DataJson{ get; set; }

		public bool Lida { get; set; }
	}
}
