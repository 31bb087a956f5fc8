/*
 * Client-side operations for freight promotions: each public method builds a request that carries
 * ProcessServices.Token, posts it through ProcessServices.RequestManager to an endpoint in URL,
 * and turns a null reply into a failed "no connection" response. The list and search methods turn
 * the flat Promocao list from the server into SecaoPromocao sections grouped by creation day,
 * through AgruparPromocaoPorData. Search results are cached per search string in one dictionary
 * per role, guarded by locks on the dictionaries themselves, and ZerarCacheBusca empties both.
 * Both registration methods geocode origin and destination before posting. The local validators
 * throw ArgumentException, and their public wrappers turn it into a failed response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;

namespace br.com.lanraro.fretefacil.process
{
    public class PromocaoProcess
    {
        /// <summary>
        /// Search cache for the shipper side, keyed by the exact search string. Only successful
        /// responses are stored, and an entry stays until ZerarCacheBusca runs. Every later hit
        /// returns the same response object, so a change a caller makes to it is seen by later
        /// callers.
        /// </summary>
        private IDictionary<string, OpResponse<IList<SecaoPromocao>>> _mapBuscaEmbarcador;
        /// <summary>
        /// Search cache for the transporter side, with the same rules as _mapBuscaEmbarcador but
        /// filled only by BuscarPromocoesTransportador.
        /// </summary>
        private IDictionary<string, OpResponse<IList<SecaoPromocao>>> _mapBuscaTransportador;

        /// <summary>
        /// Internal, so only code in this assembly can create instances; each instance starts with
        /// two empty caches of its own.
        /// </summary>
        internal PromocaoProcess()
        {
            _mapBuscaEmbarcador = new Dictionary<string, OpResponse<IList<SecaoPromocao>>>();
            _mapBuscaTransportador = new Dictionary<string, OpResponse<IList<SecaoPromocao>>>();
        }

        #region Navegar - Promocao

        /// <summary>
        /// Each cache is cleared under its own lock, the same object BuscarPromocoes locks, so a
        /// clear never overlaps a cache read or write; the next search for any string then goes
        /// back to the server.
        /// </summary>
        public void ZerarCacheBusca()
        {
            lock (_mapBuscaEmbarcador) _mapBuscaEmbarcador.Clear();
            lock (_mapBuscaTransportador) _mapBuscaTransportador.Clear();
        }

        /// <summary>
        /// Converts the Status filter to ints and converts the 1-based page to the server's 0-based
        /// index. On failure the result carries the server's Success, Message and Code with no
        /// grouped data; on success Data holds the day sections.
        /// </summary>
        public OpResponse<IList<SecaoPromocao>> ListarMinhasPromocoes(int pagina, IList<Status> statusAceitos)
        {
            var opResponse = new OpResponse<IList<SecaoPromocao>>();

            IList<int> listaStatusAceito = new List<int>();
            // A null statusAceitos throws in this foreach before any request is sent.
            foreach (Status status in statusAceitos)
            {
                listaStatusAceito.Add((int)status);
            }

            var request = new ListarMeusPedidosOperationRequest(ProcessServices.Token);
            request.StatusAceito = listaStatusAceito;
            // The caller's pages start at 1 and the server's at 0: pagina 1 becomes IndicePagina
            // 0, pagina 3 becomes 2.
            request.IndicePagina = pagina - 1;

            var response = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Promocao>>>(URL.ListarMinhasPromocoes, request);

            // A null reply from the request manager is treated as a lost connection, so the code
            // below can always read Success without a null check.
            if (response == null)
            {
                //erro de conexao
                response = new OpResponse<IList<Promocao>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            // The fields are copied one by one because the server answer holds a list of Promocao
            // while the caller receives a list of SecaoPromocao.
            opResponse.Success = response.Success;
            opResponse.Message = response.Message;
            opResponse.Code = response.Code;

            if (response.Success)
            {
                AgruparPromocaoPorData(opResponse, response);
            }

            return opResponse;
        }
        
        /// <summary>
        /// Same flow as ListarMinhasPromocoes but without a status filter, so StatusAceito is left
        /// as the request's default.
        /// </summary>
        public OpResponse<IList<SecaoPromocao>> ListarPromocoesNovasEmbarcador(int pagina)
        {
            OpResponse<IList<SecaoPromocao>> opResponse = new OpResponse<IList<SecaoPromocao>>();

            ListarMeusPedidosOperationRequest request = new ListarMeusPedidosOperationRequest(ProcessServices.Token);
            request.IndicePagina = pagina - 1;

            OpResponse<IList<Promocao>> response = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Promocao>>>(URL.ListarPromocoesNovasEmbarcador, request);

            if (response == null)
            {
                //erro de conexao
                response = new OpResponse<IList<Promocao>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            opResponse.Success = response.Success;
            opResponse.Message = response.Message;
            opResponse.Code = response.Code;

            if (response.Success)
            {
                AgruparPromocaoPorData(opResponse, response);
            }

            return opResponse;
        }
        
        /// <summary>
        /// Same conversion and paging as ListarMinhasPromocoes, posted to the endpoint for
        /// promotions with shipper interest.
        /// </summary>
        public OpResponse<IList<SecaoPromocao>> ListarPromocoesEmbarcadorPorStatus(int pagina, IList<Status> statusAceito)
        {
            var opResponse = new OpResponse<IList<SecaoPromocao>>();

            IList<int> listaStatusAceito = new List<int>();
            foreach (Status status in statusAceito)
            {
                listaStatusAceito.Add((int)status);
            }

            var request = new ListarMeusPedidosOperationRequest(ProcessServices.Token);
            request.StatusAceito = listaStatusAceito;
            request.IndicePagina = pagina - 1;

            var response = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Promocao>>>(URL.ListarPromocoesComInteresseEmbarcador, request);

            if (response == null)
            {
                //erro de conexao
                response = new OpResponse<IList<Promocao>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            opResponse.Success = response.Success;
            opResponse.Message = response.Message;
            opResponse.Code = response.Code;

            if (response.Success)
            {
                AgruparPromocaoPorData(opResponse, response);
            }

            return opResponse;
        }

        /// <summary>
        /// Searches with the shipper endpoint and the shipper cache; length checks and caching
        /// happen in BuscarPromocoes.
        /// </summary>
        public OpResponse<IList<SecaoPromocao>> BuscarPromocoesEmbarcador(string busca)
        {
            return BuscarPromocoes(busca, URL.ListarPromocaoPorNomeOuVoucherEmbarcador, _mapBuscaEmbarcador);
        }

        /// <summary>
        /// Searches with the transporter endpoint and the transporter cache, which is kept apart
        /// from the shipper cache.
        /// </summary>
        public OpResponse<IList<SecaoPromocao>> BuscarPromocoesTransportador(string busca)
        {
            return BuscarPromocoes(busca, URL.ListarPromocaoPorNomeOuVoucherTransportador, _mapBuscaTransportador);
        }
       
        /// <summary>
        /// Sends the whole Promocao and returns the server's response unchanged, apart from the
        /// null-reply replacement.
        /// </summary>
        public OpResponse<object> FecharPromocao(Promocao promocao)
        {
            PromocaoOperationRequest request = new PromocaoOperationRequest(ProcessServices.Token);
            request.Promocao = promocao;

            OpResponse<object> response = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.FecharPromocao, request);

            if (response == null)
            {
                //erro de conexao
                response = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            return response;
        }

        /// <summary>
        /// On success the parent freight type is derived locally from the returned TipoDeFrete
        /// through the configuration service; on failure Data is left as received.
        /// </summary>
        public OpResponse<Promocao> ObterDetalhesEmbarcador(long idPromocao)
        {
            DetalhePromocaoRequest request = new DetalhePromocaoRequest(ProcessServices.Token);
            request.IdPromocao = idPromocao;

            OpResponse<Promocao> response = ProcessServices.RequestManager.PostJsonObject<OpResponse<Promocao>>(URL.ObterDetalhePromocaoEmbarcador, request);

            if (response == null)
            {
                //erro de conexao
                response = new OpResponse<Promocao>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            if (response.Success)
            {
                response.Data.TipoFretePai = ProcessServices.Configuracao.ObterFretePai(response.Data.TipoDeFrete);
            }

            return response;
        }

        /// <summary>
        /// Same as ObterDetalhesEmbarcador except for the endpoint, including the derivation of
        /// TipoFretePai.
        /// </summary>
        public OpResponse<Promocao> ObterDetalhesTransportador(long idPromocao)
        {
            DetalhePromocaoRequest request = new DetalhePromocaoRequest(ProcessServices.Token);
            request.IdPromocao = idPromocao;

            OpResponse<Promocao> response = ProcessServices.RequestManager.PostJsonObject<OpResponse<Promocao>>(URL.ObterDetalhePromocaoTransportador, request);

            if (response == null)
            {
                //erro de conexao
                response = new OpResponse<Promocao>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            if (response.Success)
            {
                response.Data.TipoFretePai = ProcessServices.Configuracao.ObterFretePai(response.Data.TipoDeFrete);
            }

            return response;
        }


        /// <summary>
        /// Purely local, with no network call: it returns Success false with the message of the
        /// first rule Validar breaks, or Success true with an empty message. Data is left at its
        /// default in both cases.
        /// </summary>
        public OpResponse<long> ValidarPromocao(Promocao promocao)
        {
            try
            {
                Validar(promocao);
            }
            catch (ArgumentException ex)
            {
                return new OpResponse<long>(false, ex.Message);
            }

            return new OpResponse<long>(true, string.Empty);
        }

        /// <summary>
        /// Runs no validation itself. It geocodes origin and then destination, stops at the first
        /// lookup that fails without posting anything, and writes the coordinates onto the caller's
        /// object. On success the new id from Data is also written back into promocao.IdOferta.
        /// </summary>
        public OpResponse<long> CadastrarPromocao(Promocao promocao)
        {
            // The lookup address is built as city, state, country; for example "Campinas", "SP"
            // gives "Campinas, SP, Brasil". The state is not upper-cased here, unlike in
            // CadastrarPromocaoFechada.
            string address = promocao.CidadeDeOrigem + ", " + promocao.UfOrigem + ", Brasil";

            double latitude = 0.0;
            double longitude = 0.0;
            var success = ProcessServices.Google.CarregarDetalheEndereco(address, ref latitude, ref longitude);

            if (!success)
            {
                //Problemas na Localizacao da Cidade
                return new OpResponse<long>(MensagemServices.Mensagens[ProcessMessage.GeoLocalizacaoOrigemNaoEncontrado]);
            }

            promocao.LatitudeOrigem = latitude;
            promocao.LongitudeOrigem = longitude;

            // The coordinates are reset before the second lookup, so the destination values never
            // start from the origin's.
            latitude = 0.0;
            longitude = 0.0;
            address = promocao.CidadeDeDestino + ", " + promocao.UfDestino + ", Brasil";
            success = ProcessServices.Google.CarregarDetalheEndereco(address, ref latitude, ref longitude);

            if (!success)
            {
                //Problemas na Localizacao da Cidade
                return new OpResponse<long>(MensagemServices.Mensagens[ProcessMessage.GeoLocalizacaoDestinoNaoEncontrado]);
            }

            promocao.LatitudeDestino = latitude;
            promocao.LongitudeDestino = longitude;

            CadastrarPromocaoRequest request = new CadastrarPromocaoRequest(ProcessServices.Token);
            request.NovaPromocao = promocao;

            OpResponse<long> response = ProcessServices.RequestManager.PostJsonObject<OpResponse<long>>(URL.CadastrarPromocao, request);

            if (response == null)
            {
                //erro de conexao
                response = new OpResponse<long>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            // The id is copied into the same object the caller passed in, so the caller can read
            // it from promocao as well as from the response.
            if (response.Success)
            {
                promocao.IdOferta = response.Data;
            }

            return response;
        }

        /// <summary>
        /// Checks origin and destination cities and states, then a chosen interest whose author has
        /// a nonzero IdUsuario, and returns the first failing message without any network call.
        /// Unlike CadastrarPromocao, the server answer is a whole Promocao and nothing is copied
        /// back into the argument.
        /// </summary>
        public OpResponse<Promocao> CadastrarPromocaoFechada(Promocao promocao)
        {
            if (string.IsNullOrWhiteSpace(promocao.CidadeDeOrigem))
            {
                return new OpResponse<Promocao>(MensagemServices.Mensagens[ProcessMessage.CidadeOrigemInvalido]);
            }

            if (string.IsNullOrWhiteSpace(promocao.CidadeDeDestino))
            {
                return new OpResponse<Promocao>(MensagemServices.Mensagens[ProcessMessage.CidadeDestinoInvalido]);
            }

            if (string.IsNullOrWhiteSpace(promocao.UfOrigem))
            {
                return new OpResponse<Promocao>(MensagemServices.Mensagens[ProcessMessage.EstadoOrigemInvalido]);

            }

            if (string.IsNullOrWhiteSpace(promocao.UfDestino))
            {
                return new OpResponse<Promocao>(MensagemServices.Mensagens[ProcessMessage.EstadoDestinoInvalido]);
            }

            // The checks run left to right, so a null InteresseEscolhido or a null Autor stops the
            // condition before IdUsuario is read.
            if (promocao.InteresseEscolhido == null || promocao.InteresseEscolhido.Autor == null || promocao.InteresseEscolhido.Autor.IdUsuario == 0)
            {
                return new OpResponse<Promocao>(MensagemServices.Mensagens[ProcessMessage.EmpresaSelecionadaInvalido]);
            }

            // The state is upper-cased for the lookup only: "sp" is sent as "SP", while
            // promocao.UfOrigem keeps "sp".
            string address = promocao.CidadeDeOrigem + ", " + promocao.UfOrigem.ToUpper() + ", Brasil";

            double latitude = 0.0;
            double longitude = 0.0;
            var success = ProcessServices.Google.CarregarDetalheEndereco(address, ref latitude, ref longitude);

            if (!success)
            {
                //Problemas na Localizacao da Cidade
                return new OpResponse<Promocao>(MensagemServices.Mensagens[ProcessMessage.GeoLocalizacaoOrigemNaoEncontrado]);
            }

            promocao.LatitudeOrigem = latitude;
            promocao.LongitudeOrigem = longitude;

            latitude = 0.0;
            longitude = 0.0;
            address = promocao.CidadeDeDestino + ", " + promocao.UfDestino.ToUpper() + ", Brasil";
            success = ProcessServices.Google.CarregarDetalheEndereco(address, ref latitude, ref longitude);

            if (!success)
            {
                //Problemas na Localizacao da Cidade
                return new OpResponse<Promocao>(MensagemServices.Mensagens[ProcessMessage.GeoLocalizacaoDestinoNaoEncontrado]);
            }

            promocao.LatitudeDestino = latitude;
            promocao.LongitudeDestino = longitude;

            // These three values overwrite whatever the caller set, so every promotion posted here
            // has freight type OS and both currencies in Real.
            promocao.TipoDeFrete = TipoFrete.OS;
            promocao.MoedaValorCarga = TipoMoeda.Real;
            promocao.MoedaPreco = TipoMoeda.Real;

            CadastrarPromocaoRequest request = new CadastrarPromocaoRequest(ProcessServices.Token);
            request.NovaPromocao = promocao;

            OpResponse<Promocao> response = ProcessServices.RequestManager.PostJsonObject<OpResponse<Promocao>>(URL.CadastrarPromocaoFechada, request);

            if (response == null)
            {
                //erro de conexao
                response = new OpResponse<Promocao>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            return response;
        }

        /// <summary>
        /// A blank or null reason returns a failure before any request is sent. The promotion id is
        /// sent in the IdOferta field of a CancelarInteresseOperationRequest.
        /// </summary>
        public OpResponse<object> CancelarPromocao(long idPromocao, string motivo)
        {
            try
            {
                ValidarMotivo(motivo);
            }
            catch (ArgumentException ex)
            {
                return new OpResponse<object>(false, ex.Message);
            }

            CancelarInteresseOperationRequest request = new CancelarInteresseOperationRequest(ProcessServices.Token);
            request.IdOferta = idPromocao;
            request.Motivo = motivo;

            OpResponse<object> response = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.CancelarPromocao, request);

            if (response == null)
            {
                //erro de conexao
                response = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            return response;
        }

        /// <summary>
        /// Sends only the promotion id, as IdOferta, and returns the server response unchanged
        /// apart from the null-reply replacement.
        /// </summary>
        public OpResponse<object> DarInteresseEmPromocao(long idPromocao)
        {
            DarInteressePromocaoRequest request = new DarInteressePromocaoRequest(ProcessServices.Token);
            request.IdOferta = idPromocao;

            OpResponse<object> response = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.DarInteresseEmPromocao, request);

            if (response == null)
            {
                //erro de conexao
                response = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            return response;
        }

        #endregion
        #region Metodos Auxiliares

        /// <summary>
        /// Rejects null, whitespace-only and short strings: "ab" fails, while "abc" and "  a" pass.
        /// Cache keys are exact, so "Abc" and "abc" are separate entries.
        /// </summary>
        private OpResponse<IList<SecaoPromocao>> BuscarPromocoes(string busca, string url, IDictionary<string, OpResponse<IList<SecaoPromocao>>> mapCache)
        {
            if (String.IsNullOrWhiteSpace(busca) || busca.Length < 3)
            {
                return new OpResponse<IList<SecaoPromocao>>(false, MensagemServices.Mensagens[ProcessMessage.VoucherNomeInvalido]);
            }

            // The lock is held only for the lookup and is released before the network call, so two
            // threads searching the same new string can both reach the server.
            lock (mapCache)
            {
                if (mapCache.ContainsKey(busca))
                {
                    return mapCache[busca];
                }
            }

            var request = new VoucherNomeRequest(ProcessServices.Token);
            request.StringBusca = busca;

            var opResponse = new OpResponse<IList<SecaoPromocao>>();
            var response = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Promocao>>>(url, request);

            if (response == null)
            {
                //erro de conexao
                response = new OpResponse<IList<Promocao>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            opResponse.Success = response.Success;
            opResponse.Message = response.Message;
            opResponse.Code = response.Code;

            if (response.Success)
            {
                AgruparPromocaoPorData(opResponse, response);

                // The key is checked again under the lock because another thread may have stored
                // the same string during the request; Add would throw on a duplicate key, so the
                // newer result replaces the old one instead.
                lock (mapCache)
                {
                    if (mapCache.ContainsKey(busca))
                    {
                        mapCache[busca] = opResponse;
                    }
                    else
                    {
                        mapCache.Add(busca, opResponse);
                    }
                }
            }

            return opResponse;

        }

        /// <summary>
        /// Truncates each DataCriacao to its day, groups by that day, orders the sections newest
        /// day first and sorts each section by DataExpiracao ascending. For example, two items
        /// created on the 10th expiring on the 20th and the 15th, plus one created on the 9th, give
        /// [10th: 15th, 20th], [9th]. Data is always set to a new list, so an empty server result
        /// yields an empty list.
        /// </summary>
        private void AgruparPromocaoPorData(OpResponse<IList<SecaoPromocao>> resposta, OpResponse<IList<Promocao>> response)
        {
            resposta.Data = new List<SecaoPromocao>();
            if (response.Data.Count > 0)
            {
                IDictionary<DateTime, SecaoPromocao> mapSecao = new Dictionary<DateTime, SecaoPromocao>();
                foreach (Promocao promocao in response.Data)
                {
                    // The time of day is dropped so that items created at 09:00 and at 15:00 on
                    // the same day share one key.
                    DateTime data = new DateTime(promocao.DataCriacao.Year, promocao.DataCriacao.Month, promocao.DataCriacao.Day);
                    if (!mapSecao.ContainsKey(data))
                    {
                        mapSecao.Add(data, new SecaoPromocao(data));
                    }
                    mapSecao[data].Promocoes.Add(promocao);
                }

                foreach (DateTime key in mapSecao.Keys.OrderByDescending(x => x))
                {
                    var secao = mapSecao[key];
                    // OrderBy is stable, so items with equal DataExpiracao keep the order the
                    // server sent them in.
                    secao.Promocoes = secao.Promocoes.OrderBy(x => x.DataExpiracao).ToList();
                    resposta.Data.Add(secao);
                }
            }
        }


        /// <summary>
        /// The rules are checked in a fixed order and the first one broken throws, so the message
        /// always names the earliest failing field. The checks on size, weight, value and price
        /// reject exactly zero, and the three date fields reject only DateTime.MinValue.
        /// </summary>
        private void Validar(Promocao promocao)
        {
            // Today at local midnight is the reference point for the date checks below.
            DateTime dataAtual = DateTime.Now;
            dataAtual = new DateTime(dataAtual.Year, dataAtual.Month, dataAtual.Day);
            
            if (String.IsNullOrWhiteSpace(promocao.Titulo))
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.TituloInvalido]);
            }

            if (promocao.Altura == 0)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.AlturaInvalido]);
            }

            if (promocao.Largura == 0)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.LarguraInvalido]);
            }

            if (promocao.Profundidade == 0)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.ProfundidadeInvalido]);
            }

            if (promocao.PesoCarga == 0)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.PesoCargaInvalido]);
            }

            if (promocao.ValorCarga == 0)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.ValorCargaInvalido]);
            }

            if (promocao.DataExpiracao == DateTime.MinValue)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataExpiracaoInvalido]);
            }

            if (promocao.DataDeChegada == DateTime.MinValue)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataChegadaInvalido]);
            }

            if (promocao.DataDeSaida == DateTime.MinValue)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataSaidaInvalido]);
            }


            if (promocao.Preco == 0)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.PrecoInvalido]);
            }

            if (String.IsNullOrWhiteSpace(promocao.CidadeDeOrigem))
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.CidadeOrigemInvalido]);
            }

            if (String.IsNullOrWhiteSpace(promocao.CidadeDeDestino))
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.CidadeDestinoInvalido]);
            }

            if (String.IsNullOrWhiteSpace(promocao.UfOrigem))
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.EstadoInvalido]);
            }

            if (String.IsNullOrWhiteSpace(promocao.UfDestino))
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.EstadoInvalido]);
            }

            // Because the reference is midnight, any departure later today passes. With today the
            // 10th, a departure at 08:00 on the 10th gives +8 hours and passes; 23:00 on the 9th
            // gives -1 hour and fails, and exactly midnight on the 10th gives 0 and fails.
            DateTime data = promocao.DataDeSaida;
            var diff = data.Subtract(dataAtual);

            if (diff.TotalHours <= 0)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataSaidaHoje]);
            }

            // Expiry gets the same strictly-after-today-midnight check as departure, expressed in
            // minutes.
            data = promocao.DataExpiracao;
            diff = data.Subtract(dataAtual);
            if (diff.TotalMinutes <= 0)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataExpiracaoHoje]);
            }

            diff = promocao.DataDeChegada.Subtract(dataAtual);
            if (diff.TotalHours <= 0)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataChegadaHoje]);
            }


            // Arrival may equal departure; only a departure later than the arrival fails.
            if (promocao.DataDeSaida > promocao.DataDeChegada)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataSaidaPassado]);
            }

            // Expiry must fall on or before departure: with departure on the 12th, expiry on the
            // 11th passes and expiry on the 13th fails.
            if (promocao.DataExpiracao > promocao.DataDeSaida)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataExpiracaoPassado]);
            }
        }

        /// <summary>
        /// Throws rather than returning a response so that CancelarPromocao turns the message into
        /// a failed response the same way ValidarPromocao does.
        /// </summary>
        private void ValidarMotivo(string motivo)
        {
            if (string.IsNullOrWhiteSpace(motivo))
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.MotivoInvalido]);
            }
        }
        #endregion
    }
}
