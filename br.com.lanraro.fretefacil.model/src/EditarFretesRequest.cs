/*
 * Sends a list of TipoFrete entries for the account, together with the session token.
 */
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
    public class EditarFretesRequest : OperationRequest
    {
        public EditarFretesRequest(string token) : base(token)
        {        
        }

        public IList<TipoFrete> Fretes { get; set; }
    }
}
