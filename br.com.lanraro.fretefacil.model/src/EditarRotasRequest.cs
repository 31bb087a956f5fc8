/*
 * Sends a list of Rota origin-destination pairs for the account, with the session token.
 */
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
    public class EditarRotasRequest : OperationRequest
    {
        public EditarRotasRequest(string token) : base(token)
        {        
        }

		public IList<Rota> Rotas { get; set; }
    }
}
