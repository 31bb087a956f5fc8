/*
 * Base record of an interest: id, messages, bid date, author and a message count.
 */
using System;
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
	public class Interesse
	{
        public Interesse()
        {
            // Starts empty so callers can add without a null check; QtdMensagens is a separate
            // value and is not kept in step with it.
            Mensagens = new List<Mensagem>();
        }

		public long IdInteresse { get; set;}

		public IList<Mensagem> Mensagens { get; set; }

        public DateTime DataLance { get; set; }

        public Usuario Autor { get; set; }

        public int QtdMensagens { get; set; }
	}
}
