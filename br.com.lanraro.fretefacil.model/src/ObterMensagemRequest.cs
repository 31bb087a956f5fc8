/*
 * Asks for messages of the interest named by IdInteresse, along with a DateTime value and token.
 */
using System;

namespace br.com.lanraro.fretefacil.model
{
    public class ObterMensagemRequest : OperationRequest
    {
        public ObterMensagemRequest(string token) : base(token)
        {   
        }

		public long IdInteresse { get; set; }

		public DateTime Data { get; set; }
    }
}
