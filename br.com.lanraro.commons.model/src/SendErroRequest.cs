/*
 * Groups a batch of error records with the project, the platform, the phone model, the OS version
 * and the app version they are reported with.
 */
using System.Collections.Generic;

namespace br.com.lanraro.commons.model
{
    public class SendErroRequest
    {
        public SendErroRequest ()
        {
        }

        public IList<MLErro> Erros { get; set; }

        public MLProjeto Projeto { get; set; }

        public MLPlataforma Plataforma { get; set; }

        public string ModeloCelular { get; set; }

        public string VersaoSO { get; set; }

        public string VersaoApp { get; set; }
    }
}
