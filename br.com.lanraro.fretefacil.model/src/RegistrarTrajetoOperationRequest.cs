/*
 * Sends map positions under a voucher and its password instead of a session token.
 */
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
    public class RegistrarTrajetoOperationRequest : ValidarVoucherOperationRequest
    {
        public RegistrarTrajetoOperationRequest() : base()
        {
        }

        public IList<PosicaoMapa> Posicoes { get; set; }
    }
}
