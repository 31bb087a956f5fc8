/*
 * Wraps client-side configuration work: one pair of methods reads and writes a local
 * notification-seen flag through the DAO layer, and the rest post token-bearing requests to the
 * server through the shared request manager. Each remote call builds a request carrying the
 * current ProcessServices token, posts it as JSON to a URL constant, and swaps a null reply for a
 * response built from the no-connection message, so callers get an OpResponse object back from
 * each of them. The second part hard-codes the freight type tree twice, once as parent-to-children
 * lists and once as child-to-parent links, and walks the child-to-parent map to find a type's
 * top-level branch.
 */
using System.Collections.Generic;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.dao;
using br.com.lanraro.fretefacil.model;

namespace br.com.lanraro.fretefacil.process
{
    /// <summary>
    /// Holds no fields: each call reads the token, request manager and message table from the
    /// static service classes at the moment it runs, so a token change takes effect on the next
    /// call.
    /// </summary>
    public class ConfiguracaoProcess
    {
        /// <summary>
        /// The internal constructor means code outside this assembly cannot create instances and
        /// has to use one handed out from inside it.
        /// </summary>
        internal ConfiguracaoProcess() { }

        /// <summary>
        /// Persists the given flag through the DAO config object; nothing goes to the server.
        /// </summary>
        public void MarcarLeuNotificacao(bool viu)
        {
            DaoServices.Config.SalvarVisto(viu);
        }

        /// <summary>
        /// Reads back whatever flag the DAO config holds, so it reflects the last value stored
        /// through MarcarLeuNotificacao.
        /// </summary>
        public bool ViuNotificacao()
        {
            return DaoServices.Config.ViuNotificacao();
        }

        /// <summary>
        /// Fetches the configuration for the shipper side; it differs from
        /// ObterConfiguracoesTransportador only in the URL it posts to.
        /// </summary>
        public OpResponse<ConfiguracaoResponse> ObterConfiguracoesEmbarcador()
        {
            // The request carries only the session token, so the server has to work out whose
            // configuration to return from that token.
            var request = new OperationRequest(ProcessServices.Token);
            // PostJsonObject returning null is treated as a lost connection: the null-coalescing
            // operator replaces it with an OpResponse built from the SemConexao message, so
            // callers check the response contents rather than testing for null.
            return ProcessServices.RequestManager.PostJsonObject<OpResponse<ConfiguracaoResponse>>(URL.ObterConfiguracaoEmbarcador, request) ?? new OpResponse<ConfiguracaoResponse>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
        }

        /// <summary>
        /// Same flow as the shipper variant, but posted to the carrier configuration URL; both
        /// deserialize into the same ConfiguracaoResponse type.
        /// </summary>
        public OpResponse<ConfiguracaoResponse> ObterConfiguracoesTransportador()
        {
            var request = new OperationRequest(ProcessServices.Token);
            return ProcessServices.RequestManager.PostJsonObject<OpResponse<ConfiguracaoResponse>>(URL.ObterConfiguracaoTransportador, request) ?? new OpResponse<ConfiguracaoResponse>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
        }

        /// <summary>
        /// Sends the whole Configuracao object to the server; the result type is OpResponse of
        /// object, so callers look only at success or message data, not at a typed payload.
        /// </summary>
        public OpResponse<object> SalvarConfiguracoes(Configuracao config)
        {
            // The new configuration rides in the request as NovaConfiguracao alongside the token;
            // a null config is passed along as is, since nothing here checks it.
            var request = new ConfiguracaoOperationRequest(ProcessServices.Token) {NovaConfiguracao = config};
            return ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.SalvarConfiguracao, request) ?? new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
        }

        /// <summary>
        /// Registers a push identifier for iOS; the payload is identical to the Android call, and
        /// only the target URL tells the server which platform the id belongs to.
        /// </summary>
        public OpResponse<object> EnviarPushIdIos(string idPush)
        {
            var request = new EnviarPushIDRequest(ProcessServices.Token) { IdPush = idPush };
            return ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.EnviarPushIdIos, request) ?? new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
        }

        /// <summary>
        /// Android counterpart of EnviarPushIdIos, built from the same EnviarPushIDRequest type and
        /// posted to the Android URL.
        /// </summary>
        public OpResponse<object> EnviarPushIdAndroid(string idPush)
        {
            var request = new EnviarPushIDRequest(ProcessServices.Token) { IdPush = idPush };
            return ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.EnviarPushIdAndroid, request) ?? new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
        }

        /// <summary>
        /// Sends the caller's list of favourite freight types as the request's Fretes, without
        /// validating or removing duplicates; an empty or null list goes out unchanged.
        /// </summary>
        public OpResponse<object> EditarFretesFavoritos(IList<TipoFrete> lstFretes)
        {
            var request = new EditarFretesRequest(ProcessServices.Token) {Fretes = lstFretes};
            return ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.EditarTiposDeFrete, request) ?? new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
        }

        #region Tipo de serviço auxiliar

        /// <summary>
        /// Indica o pai de qualquer tipo de serviço, considerando TODOS ELES
        /// </summary>
        public TipoFrete ObterFretePai(TipoFrete freteFilho)
        {
            // The parent map is rebuilt on every call, so a loop that calls this method for many
            // types also rebuilds the full dictionary each time.
            var pais = ObterTipoFretePai();

            var result = freteFilho;
            // Climbs one level per pass; this ends only because the links form a tree with no
            // cycles, so an entry that pointed back down the chain would make the loop spin
            // forever.
            while (pais.ContainsKey(result))
            {
                if (pais[result] == TipoFrete.Todos)
                    break;
                result = pais[result];
            }

            return result;
        }

        /// <summary>
        /// Relação de quais TIPOS DE SERVIÇO existem dentro de outros tipos de serviço
        /// </summary>
        public IDictionary<TipoFrete, IList<TipoFrete>> ObterTipoFretes()
        {
            // A new dictionary is built per call, so a caller can change the returned map or its
            // lists without affecting other callers; Dictionary.Add throws ArgumentException if an
            // edit repeats a key.
            var todos = new Dictionary<TipoFrete, IList<TipoFrete>>();
            todos.Add(TipoFrete.Todos, new List<TipoFrete> { TipoFrete.Fracionado, TipoFrete.Lotacao, TipoFrete.Agregamento });
            todos.Add(TipoFrete.Lotacao, new List<TipoFrete> { TipoFrete.Seca, TipoFrete.Refrigerada });
            // Types with no key of their own, such as Refrigerada, Frota, Rodoviario, Toco or Vuc,
            // are leaves; a lookup on them with the indexer throws, so callers should use
            // TryGetValue or ContainsKey.
            todos.Add(TipoFrete.Seca, new List<TipoFrete> { TipoFrete.Dedicado });
            todos.Add(TipoFrete.Dedicado, new List<TipoFrete> { TipoFrete.DedicadoPesado, TipoFrete.DedicadoLeve });
            todos.Add(TipoFrete.DedicadoPesado, new List<TipoFrete> { TipoFrete.Toco, TipoFrete.Truck, TipoFrete.Carreta });
            todos.Add(TipoFrete.DedicadoLeve, new List<TipoFrete> { TipoFrete.Vuc, TipoFrete.Caminhão3_4 });
            todos.Add(TipoFrete.Agregamento, new List<TipoFrete> { TipoFrete.Frota });
            todos.Add(TipoFrete.Fracionado, new List<TipoFrete> { TipoFrete.Aereo, TipoFrete.Rodoviario });
            // The air branch has nine sub-types, each mapped to Aereo in the parent map; any type
            // added here must also be linked to its parent in ObterTipoFretePai, or ObterFretePai
            // will return it unchanged.
            todos.Add(TipoFrete.Aereo, new List<TipoFrete> { TipoFrete.Aerea1, TipoFrete.Aerea2, TipoFrete.Aerea3, TipoFrete.Aerea4, TipoFrete.Aerea5,
                                                        TipoFrete.Aerea6, TipoFrete.Aerea7, TipoFrete.Aerea8, TipoFrete.Aerea9 });

            todos.Add(TipoFrete.Aerea1, new List<TipoFrete> { TipoFrete.Aerea1Nacional, TipoFrete.Aerea1Internacional });
            todos.Add(TipoFrete.Aerea1Nacional, new List<TipoFrete> { TipoFrete.Aerea1Nacional1, TipoFrete.Aerea1Nacional2, TipoFrete.Aerea1Nacional3, TipoFrete.Aerea1Nacional4, TipoFrete.Aerea1Nacional5,
                                                                TipoFrete.Aerea1Nacional6, TipoFrete.Aerea1Nacional7, TipoFrete.Aerea1Nacional8, TipoFrete.Aerea1Nacional9, TipoFrete.Aerea1Nacional10 });
            todos.Add(TipoFrete.Aerea2, new List<TipoFrete> { TipoFrete.Aerea2Nacional, TipoFrete.Aerea2Internacional });
            todos.Add(TipoFrete.Aerea2Nacional, new List<TipoFrete> { TipoFrete.Aerea2Nacional1, TipoFrete.Aerea2Nacional2, TipoFrete.Aerea2Nacional3, TipoFrete.Aerea2Nacional4, TipoFrete.Aerea2Nacional5,
                                                                TipoFrete.Aerea2Nacional6, TipoFrete.Aerea2Nacional7, TipoFrete.Aerea2Nacional8, TipoFrete.Aerea2Nacional9, TipoFrete.Aerea2Nacional10 });
            todos.Add(TipoFrete.Aerea3, new List<TipoFrete> { TipoFrete.Aerea3Nacional, TipoFrete.Aerea3Internacional });
            todos.Add(TipoFrete.Aerea3Nacional, new List<TipoFrete> { TipoFrete.Aerea3Nacional1, TipoFrete.Aerea3Nacional2, TipoFrete.Aerea3Nacional3, TipoFrete.Aerea3Nacional4, TipoFrete.Aerea3Nacional5,
                                                                TipoFrete.Aerea3Nacional6, TipoFrete.Aerea3Nacional7, TipoFrete.Aerea3Nacional8, TipoFrete.Aerea3Nacional9, TipoFrete.Aerea3Nacional10 });
            // Aerea4 has only a national child with four entries, unlike the pairs of national and
            // international children used for the other air sub-types.
            todos.Add(TipoFrete.Aerea4, new List<TipoFrete> { TipoFrete.Aerea4Nacional });
            todos.Add(TipoFrete.Aerea4Nacional, new List<TipoFrete> { TipoFrete.Aerea4Nacional1, TipoFrete.Aerea4Nacional2, TipoFrete.Aerea4Nacional3, TipoFrete.Aerea4Nacional4 });
            todos.Add(TipoFrete.Aerea5, new List<TipoFrete> { TipoFrete.Aerea5Nacional, TipoFrete.Aerea5Internacional });
            todos.Add(TipoFrete.Aerea5Nacional, new List<TipoFrete> { TipoFrete.Aerea5Nacional1, TipoFrete.Aerea5Nacional2, TipoFrete.Aerea5Nacional3, TipoFrete.Aerea5Nacional4, TipoFrete.Aerea5Nacional5,
                                                                TipoFrete.Aerea5Nacional6, TipoFrete.Aerea5Nacional7, TipoFrete.Aerea5Nacional8, TipoFrete.Aerea5Nacional9, TipoFrete.Aerea5Nacional10 });
            todos.Add(TipoFrete.Aerea6, new List<TipoFrete> { TipoFrete.Aerea6Nacional, TipoFrete.Aerea6Internacional });
            todos.Add(TipoFrete.Aerea6Nacional, new List<TipoFrete> { TipoFrete.Aerea6Nacional1, TipoFrete.Aerea6Nacional2, TipoFrete.Aerea6Nacional3, TipoFrete.Aerea6Nacional4, TipoFrete.Aerea6Nacional5,
                                                                TipoFrete.Aerea6Nacional6, TipoFrete.Aerea6Nacional7, TipoFrete.Aerea6Nacional8, TipoFrete.Aerea6Nacional9, TipoFrete.Aerea6Nacional10 });
            todos.Add(TipoFrete.Aerea7, new List<TipoFrete> { TipoFrete.Aerea7Nacional, TipoFrete.Aerea7Internacional });
            todos.Add(TipoFrete.Aerea7Nacional, new List<TipoFrete> { TipoFrete.Aerea7Nacional1, TipoFrete.Aerea7Nacional2, TipoFrete.Aerea7Nacional3, TipoFrete.Aerea7Nacional4, TipoFrete.Aerea7Nacional5,
                                                                TipoFrete.Aerea7Nacional6, TipoFrete.Aerea7Nacional7, TipoFrete.Aerea7Nacional8, TipoFrete.Aerea7Nacional9, TipoFrete.Aerea7Nacional10 });
            todos.Add(TipoFrete.Aerea8, new List<TipoFrete> { TipoFrete.Aerea8Nacional, TipoFrete.Aerea8Internacional });
            todos.Add(TipoFrete.Aerea8Nacional, new List<TipoFrete> { TipoFrete.Aerea8Nacional1, TipoFrete.Aerea8Nacional2, TipoFrete.Aerea8Nacional3, TipoFrete.Aerea8Nacional4, TipoFrete.Aerea8Nacional5,
                                                                TipoFrete.Aerea8Nacional6, TipoFrete.Aerea8Nacional7, TipoFrete.Aerea8Nacional8, TipoFrete.Aerea8Nacional9, TipoFrete.Aerea8Nacional10 });
            todos.Add(TipoFrete.Aerea9, new List<TipoFrete> { TipoFrete.Aerea9Nacional, TipoFrete.Aerea9Internacional });
            todos.Add(TipoFrete.Aerea9Nacional, new List<TipoFrete> { TipoFrete.Aerea9Nacional1, TipoFrete.Aerea9Nacional2, TipoFrete.Aerea9Nacional3 });
            // Aerea9Internacional is the only international node given children of its own here;
            // the other international types are leaves.
            todos.Add(TipoFrete.Aerea9Internacional, new List<TipoFrete> { TipoFrete.Aerea9Internacional1, TipoFrete.Aerea9Internacional2 });

            // The dictionary holds only parent nodes, so its keys are not the full set of freight
            // types; leaves appear only inside the value lists.
            return todos;
        }

        /// <summary>
        /// Relação de quais tipos de serviço são filhos de outros tipos de serviço
        /// </summary>
        public IDictionary<TipoFrete, TipoFrete> ObterTipoFretePai()
        {
            // This is the inverse of ObterTipoFretes: each type listed as a child there appears
            // here as a key pointing to that parent, and the two must be edited together to stay
            // in step.
            var paisFilhos = new Dictionary<TipoFrete, TipoFrete>();

            paisFilhos.Add(TipoFrete.Fracionado, TipoFrete.Todos);
            paisFilhos.Add(TipoFrete.Lotacao, TipoFrete.Todos);
            paisFilhos.Add(TipoFrete.Agregamento, TipoFrete.Todos);

            // Each key can have only one parent, so a type cannot sit under two branches; a second
            // Add with the same key throws at runtime on the first call.
            paisFilhos.Add(TipoFrete.Frota, TipoFrete.Agregamento);

            paisFilhos.Add(TipoFrete.Refrigerada, TipoFrete.Lotacao);
            paisFilhos.Add(TipoFrete.Seca, TipoFrete.Lotacao);

            // The lorry chain runs Lotacao, then Seca, then Dedicado, then the heavy and light
            // groups, so a vehicle type such as Carreta sits four links below its top-level
            // branch.
            paisFilhos.Add(TipoFrete.Dedicado, TipoFrete.Seca);

            paisFilhos.Add(TipoFrete.DedicadoPesado, TipoFrete.Dedicado);
            paisFilhos.Add(TipoFrete.DedicadoLeve, TipoFrete.Dedicado);

            paisFilhos.Add(TipoFrete.Toco, TipoFrete.DedicadoPesado);
            paisFilhos.Add(TipoFrete.Truck, TipoFrete.DedicadoPesado);
            paisFilhos.Add(TipoFrete.Carreta, TipoFrete.DedicadoPesado);

            paisFilhos.Add(TipoFrete.Vuc, TipoFrete.DedicadoLeve);
            paisFilhos.Add(TipoFrete.Caminhão3_4, TipoFrete.DedicadoLeve);

            paisFilhos.Add(TipoFrete.Rodoviario, TipoFrete.Fracionado);
            paisFilhos.Add(TipoFrete.Aereo, TipoFrete.Fracionado);

            paisFilhos.Add(TipoFrete.Aerea1, TipoFrete.Aereo);
            paisFilhos.Add(TipoFrete.Aerea2, TipoFrete.Aereo);
            paisFilhos.Add(TipoFrete.Aerea3, TipoFrete.Aereo);
            paisFilhos.Add(TipoFrete.Aerea4, TipoFrete.Aereo);
            paisFilhos.Add(TipoFrete.Aerea5, TipoFrete.Aereo);
            paisFilhos.Add(TipoFrete.Aerea6, TipoFrete.Aereo);
            paisFilhos.Add(TipoFrete.Aerea7, TipoFrete.Aereo);
            paisFilhos.Add(TipoFrete.Aerea8, TipoFrete.Aereo);
            paisFilhos.Add(TipoFrete.Aerea9, TipoFrete.Aereo);

            paisFilhos.Add(TipoFrete.Aerea1Nacional, TipoFrete.Aerea1);
            paisFilhos.Add(TipoFrete.Aerea1Internacional, TipoFrete.Aerea1);
            paisFilhos.Add(TipoFrete.Aerea1Nacional1, TipoFrete.Aerea1Nacional);
            paisFilhos.Add(TipoFrete.Aerea1Nacional2, TipoFrete.Aerea1Nacional);
            paisFilhos.Add(TipoFrete.Aerea1Nacional3, TipoFrete.Aerea1Nacional);
            paisFilhos.Add(TipoFrete.Aerea1Nacional4, TipoFrete.Aerea1Nacional);
            paisFilhos.Add(TipoFrete.Aerea1Nacional5, TipoFrete.Aerea1Nacional);
            paisFilhos.Add(TipoFrete.Aerea1Nacional6, TipoFrete.Aerea1Nacional);
            paisFilhos.Add(TipoFrete.Aerea1Nacional7, TipoFrete.Aerea1Nacional);
            paisFilhos.Add(TipoFrete.Aerea1Nacional8, TipoFrete.Aerea1Nacional);
            paisFilhos.Add(TipoFrete.Aerea1Nacional9, TipoFrete.Aerea1Nacional);
            paisFilhos.Add(TipoFrete.Aerea1Nacional10, TipoFrete.Aerea1Nacional);

            paisFilhos.Add(TipoFrete.Aerea2Nacional, TipoFrete.Aerea2);
            paisFilhos.Add(TipoFrete.Aerea2Internacional, TipoFrete.Aerea2);
            paisFilhos.Add(TipoFrete.Aerea2Nacional1, TipoFrete.Aerea2Nacional);
            paisFilhos.Add(TipoFrete.Aerea2Nacional2, TipoFrete.Aerea2Nacional);
            paisFilhos.Add(TipoFrete.Aerea2Nacional3, TipoFrete.Aerea2Nacional);
            paisFilhos.Add(TipoFrete.Aerea2Nacional4, TipoFrete.Aerea2Nacional);
            paisFilhos.Add(TipoFrete.Aerea2Nacional5, TipoFrete.Aerea2Nacional);
            paisFilhos.Add(TipoFrete.Aerea2Nacional6, TipoFrete.Aerea2Nacional);
            paisFilhos.Add(TipoFrete.Aerea2Nacional7, TipoFrete.Aerea2Nacional);
            paisFilhos.Add(TipoFrete.Aerea2Nacional8, TipoFrete.Aerea2Nacional);
            paisFilhos.Add(TipoFrete.Aerea2Nacional9, TipoFrete.Aerea2Nacional);
            paisFilhos.Add(TipoFrete.Aerea2Nacional10, TipoFrete.Aerea2Nacional);

            paisFilhos.Add(TipoFrete.Aerea3Nacional, TipoFrete.Aerea3);
            paisFilhos.Add(TipoFrete.Aerea3Internacional, TipoFrete.Aerea3);
            paisFilhos.Add(TipoFrete.Aerea3Nacional1, TipoFrete.Aerea3Nacional);
            paisFilhos.Add(TipoFrete.Aerea3Nacional2, TipoFrete.Aerea3Nacional);
            paisFilhos.Add(TipoFrete.Aerea3Nacional3, TipoFrete.Aerea3Nacional);
            paisFilhos.Add(TipoFrete.Aerea3Nacional4, TipoFrete.Aerea3Nacional);
            paisFilhos.Add(TipoFrete.Aerea3Nacional5, TipoFrete.Aerea3Nacional);
            paisFilhos.Add(TipoFrete.Aerea3Nacional6, TipoFrete.Aerea3Nacional);
            paisFilhos.Add(TipoFrete.Aerea3Nacional7, TipoFrete.Aerea3Nacional);
            paisFilhos.Add(TipoFrete.Aerea3Nacional8, TipoFrete.Aerea3Nacional);
            paisFilhos.Add(TipoFrete.Aerea3Nacional9, TipoFrete.Aerea3Nacional);
            paisFilhos.Add(TipoFrete.Aerea3Nacional10, TipoFrete.Aerea3Nacional);

            // The Aerea4 block has no international entry, matching the single national child
            // listed for Aerea4 in ObterTipoFretes.
            paisFilhos.Add(TipoFrete.Aerea4Nacional, TipoFrete.Aerea4);
            paisFilhos.Add(TipoFrete.Aerea4Nacional1, TipoFrete.Aerea4Nacional);
            paisFilhos.Add(TipoFrete.Aerea4Nacional2, TipoFrete.Aerea4Nacional);
            paisFilhos.Add(TipoFrete.Aerea4Nacional3, TipoFrete.Aerea4Nacional);
            paisFilhos.Add(TipoFrete.Aerea4Nacional4, TipoFrete.Aerea4Nacional);

            paisFilhos.Add(TipoFrete.Aerea5Nacional, TipoFrete.Aerea5);
            paisFilhos.Add(TipoFrete.Aerea5Internacional, TipoFrete.Aerea5);
            paisFilhos.Add(TipoFrete.Aerea5Nacional1, TipoFrete.Aerea5Nacional);
            paisFilhos.Add(TipoFrete.Aerea5Nacional2, TipoFrete.Aerea5Nacional);
            paisFilhos.Add(TipoFrete.Aerea5Nacional3, TipoFrete.Aerea5Nacional);
            paisFilhos.Add(TipoFrete.Aerea5Nacional4, TipoFrete.Aerea5Nacional);
            paisFilhos.Add(TipoFrete.Aerea5Nacional5, TipoFrete.Aerea5Nacional);
            paisFilhos.Add(TipoFrete.Aerea5Nacional6, TipoFrete.Aerea5Nacional);
            paisFilhos.Add(TipoFrete.Aerea5Nacional7, TipoFrete.Aerea5Nacional);
            paisFilhos.Add(TipoFrete.Aerea5Nacional8, TipoFrete.Aerea5Nacional);
            paisFilhos.Add(TipoFrete.Aerea5Nacional9, TipoFrete.Aerea5Nacional);
            paisFilhos.Add(TipoFrete.Aerea5Nacional10, TipoFrete.Aerea5Nacional);

            paisFilhos.Add(TipoFrete.Aerea6Nacional, TipoFrete.Aerea6);
            paisFilhos.Add(TipoFrete.Aerea6Internacional, TipoFrete.Aerea6);
            paisFilhos.Add(TipoFrete.Aerea6Nacional1, TipoFrete.Aerea6Nacional);
            paisFilhos.Add(TipoFrete.Aerea6Nacional2, TipoFrete.Aerea6Nacional);
            paisFilhos.Add(TipoFrete.Aerea6Nacional3, TipoFrete.Aerea6Nacional);
            paisFilhos.Add(TipoFrete.Aerea6Nacional4, TipoFrete.Aerea6Nacional);
            paisFilhos.Add(TipoFrete.Aerea6Nacional5, TipoFrete.Aerea6Nacional);
            paisFilhos.Add(TipoFrete.Aerea6Nacional6, TipoFrete.Aerea6Nacional);
            paisFilhos.Add(TipoFrete.Aerea6Nacional7, TipoFrete.Aerea6Nacional);
            paisFilhos.Add(TipoFrete.Aerea6Nacional8, TipoFrete.Aerea6Nacional);
            paisFilhos.Add(TipoFrete.Aerea6Nacional9, TipoFrete.Aerea6Nacional);
            paisFilhos.Add(TipoFrete.Aerea6Nacional10, TipoFrete.Aerea6Nacional);

            paisFilhos.Add(TipoFrete.Aerea7Nacional, TipoFrete.Aerea7);
            paisFilhos.Add(TipoFrete.Aerea7Internacional, TipoFrete.Aerea7);
            paisFilhos.Add(TipoFrete.Aerea7Nacional1, TipoFrete.Aerea7Nacional);
            paisFilhos.Add(TipoFrete.Aerea7Nacional2, TipoFrete.Aerea7Nacional);
            paisFilhos.Add(TipoFrete.Aerea7Nacional3, TipoFrete.Aerea7Nacional);
            paisFilhos.Add(TipoFrete.Aerea7Nacional4, TipoFrete.Aerea7Nacional);
            paisFilhos.Add(TipoFrete.Aerea7Nacional5, TipoFrete.Aerea7Nacional);
            paisFilhos.Add(TipoFrete.Aerea7Nacional6, TipoFrete.Aerea7Nacional);
            paisFilhos.Add(TipoFrete.Aerea7Nacional7, TipoFrete.Aerea7Nacional);
            paisFilhos.Add(TipoFrete.Aerea7Nacional8, TipoFrete.Aerea7Nacional);
            paisFilhos.Add(TipoFrete.Aerea7Nacional9, TipoFrete.Aerea7Nacional);
            paisFilhos.Add(TipoFrete.Aerea7Nacional10, TipoFrete.Aerea7Nacional);

            paisFilhos.Add(TipoFrete.Aerea8Nacional, TipoFrete.Aerea8);
            paisFilhos.Add(TipoFrete.Aerea8Internacional, TipoFrete.Aerea8);
            paisFilhos.Add(TipoFrete.Aerea8Nacional1, TipoFrete.Aerea8Nacional);
            paisFilhos.Add(TipoFrete.Aerea8Nacional2, TipoFrete.Aerea8Nacional);
            paisFilhos.Add(TipoFrete.Aerea8Nacional3, TipoFrete.Aerea8Nacional);
            paisFilhos.Add(TipoFrete.Aerea8Nacional4, TipoFrete.Aerea8Nacional);
            paisFilhos.Add(TipoFrete.Aerea8Nacional5, TipoFrete.Aerea8Nacional);
            paisFilhos.Add(TipoFrete.Aerea8Nacional6, TipoFrete.Aerea8Nacional);
            paisFilhos.Add(TipoFrete.Aerea8Nacional7, TipoFrete.Aerea8Nacional);
            paisFilhos.Add(TipoFrete.Aerea8Nacional8, TipoFrete.Aerea8Nacional);
            paisFilhos.Add(TipoFrete.Aerea8Nacional9, TipoFrete.Aerea8Nacional);
            paisFilhos.Add(TipoFrete.Aerea8Nacional10, TipoFrete.Aerea8Nacional);

            paisFilhos.Add(TipoFrete.Aerea9Nacional, TipoFrete.Aerea9);
            paisFilhos.Add(TipoFrete.Aerea9Internacional, TipoFrete.Aerea9);
            paisFilhos.Add(TipoFrete.Aerea9Nacional1, TipoFrete.Aerea9Nacional);
            paisFilhos.Add(TipoFrete.Aerea9Nacional2, TipoFrete.Aerea9Nacional);
            paisFilhos.Add(TipoFrete.Aerea9Nacional3, TipoFrete.Aerea9Nacional);
            // These two links let ObterFretePai climb from the Aerea9 international children, the
            // deepest air entries, up to Fracionado.
            paisFilhos.Add(TipoFrete.Aerea9Internacional1, TipoFrete.Aerea9Internacional);
            paisFilhos.Add(TipoFrete.Aerea9Internacional2, TipoFrete.Aerea9Internacional);

            // Like ObterTipoFretes, the map is freshly built, so changes made by a caller are not
            // seen by the next call.
            return paisFilhos;
        }

        #endregion
    }
}
