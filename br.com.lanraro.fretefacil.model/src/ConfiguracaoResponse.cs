/*
 * Groups notification flags with the Rota and TipoFrete lists returned together; all three start
 * null.
 */
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
    public class ConfiguracaoResponse
    {
        public ConfiguracaoResponse()
        {

        }

        public Configuracao Config { get; set; }

        public IList<Rota> Rotas { get; set; }

        public IList<TipoFrete> Fretes { get; set; }
    }
}
