/*
 * Client-side operations for freight quotations (pedidos): each remote call builds a request
 * carrying ProcessServices.Token, posts it through ProcessServices.RequestManager, and swaps a
 * null reply for a response built from the SemConexao message, so callers never get null back.
 * Listing and search replies come back as flat lists of Pedido and are regrouped by
 * AgruparPedidoPorData into sections, one per creation day. The two search entry points share
 * BuscarCotacoes but each has its own dictionary cache, guarded by locking the dictionary itself
 * and emptied by ZerarCacheBusca. Local checks throw ArgumentException, which the public methods
 * catch and turn into failed responses before any request is sent. ExportarCSV writes one pedido
 * and its bids to a fixed-name semicolon-separated file.
 */
using System.Collections.Generic;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using System.Linq;
using System;
using System.Text;
using System.IO;

namespace br.com.lanraro.fretefacil.process {

    /// <summary>
    /// Besides the export folder, an instance keeps only the two search caches, so results cached
    /// by one instance are not visible to another; the constructor is internal, so only code in
    /// this assembly creates instances.
    /// </summary>
    public class CotacaoProcess {

        /// <summary>
        /// Base folder for the parameterless ExportarCSV overload; the export writes into a
        /// "ContentFile" subfolder beneath it.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Successful embarcador search replies, keyed by the exact search string as typed (no
        /// trimming, default case-sensitive comparison); the dictionary also serves as its own lock
        /// object.
        /// </summary>
        private IDictionary<string, OpResponse<IList<SecaoPedido>>> _mapBuscaEmbarcador;
        /// <summary>
        /// Same cache as above for transportador searches, kept apart so results from one role are
        /// never returned to the other.
        /// </summary>
        private IDictionary<string, OpResponse<IList<SecaoPedido>>> _mapBuscaTransportador;

        internal CotacaoProcess(string path) {
            _filePath = path;
            _mapBuscaEmbarcador = new Dictionary<string, OpResponse<IList<SecaoPedido>>>();
            _mapBuscaTransportador = new Dictionary<string, OpResponse<IList<SecaoPedido>>>();
        }

        /// <summary>
        /// Each cache is cleared under its own lock. BuscarCotacoes releases the lock during the
        /// remote request, so a search already past its cache check when this runs still stores its
        /// result afterwards.
        /// </summary>
        public void ZerarCacheBusca() {
            lock (_mapBuscaEmbarcador) _mapBuscaEmbarcador.Clear();
            lock (_mapBuscaTransportador) _mapBuscaTransportador.Clear();
        }

        /// <summary>
        /// Builds the whole CSV in memory, then writes it to
        /// filePath/ContentFile/cotacao_ifrete.csv; because the file name is fixed, each export
        /// replaces the previous one in that folder. Returns the short and full file names.
        /// </summary>
        public CsvFileInfo ExportarCSV(Pedido pedido, string filePath) {
            //
            // Apenas para exportação
            //
            CsvFileInfo csvFileInfo = new CsvFileInfo();
            StringBuilder sb = new StringBuilder();
            string empresaVencedora = string.Empty;
            // Map from a freight type to its parent type; types at the top of the hierarchy have
            // no entry.
            var tipoFretePai = ProcessServices.Configuracao.ObterTipoFretePai();
            // Swaps pedido.InteresseEscolhido for the instance in Interesses with the same
            // IdInteresse, so the caller's pedido is modified. If no bid matches,
            // InteresseEscolhido keeps its old value and the winning company column stays empty.
            if (pedido.InteresseEscolhido != null) {
                foreach (InteresseEmPedido interesse in pedido.Interesses) {
                    if (interesse.IdInteresse == pedido.InteresseEscolhido.IdInteresse) {
                        pedido.InteresseEscolhido = interesse;
                        empresaVencedora = pedido.InteresseEscolhido.Autor.Empresa.NomeFantasia;
                        break;
                    }
                }
            }

            //
            // Monta a categoria do frete
            //
            string tipoFrete = string.Empty;
            // Walks up the parent chain, putting each parent's text in front. Example: type C with
            // parent B, B with parent A, A without parent: loop gives "C", then "B > C", and stops
            // at A; the step below turns it into "A > B > C".
            TipoFrete tipoFreteTmp = pedido.TipoDeFrete;
            while (tipoFretePai.ContainsKey(tipoFreteTmp)) {
                if (string.IsNullOrWhiteSpace(tipoFrete)) {
                    tipoFrete = MensagemServices.TipoFreteTexto[tipoFreteTmp];
                } else {
                    tipoFrete = MensagemServices.TipoFreteTexto[tipoFreteTmp] + " > " + tipoFrete;
                }
                tipoFreteTmp = tipoFretePai[tipoFreteTmp];
            }
            // The loop exits on the first type without a parent, before adding its text, so the
            // top type is added here; for a type with no parent at all this is its only text.
            if (string.IsNullOrWhiteSpace(tipoFrete)) {
                tipoFrete = MensagemServices.TipoFreteTexto[tipoFreteTmp];
            } else {
                tipoFrete = MensagemServices.TipoFreteTexto[tipoFreteTmp] + " > " + tipoFrete;
            }

            //
            // Campos principais
            //
            sb.AppendLine("Título;Data da cotação;Empresa vencedora;Data expiração;Status atual;Hora que fechou negócio;Hora que o trajeto foi iniciado;Hora que o trajeto foi terminado;Informação adicional;Altura;Largura;Profundidade;Moeda;Valor da carga;Peso da carga;Motivo do cancelamento;Tipo de frete;Tipo de carga;");
            // Values are inserted as they are, without quoting. Dates use ToLongDateString, so the
            // "Hora" columns get no time of day; numbers use the current culture, e.g. ValorCarga
            // 1234.5 with "#,##0.00" becomes "1,234.50" or "1.234,50" depending on it.
            sb.AppendLine(pedido.Titulo + ";" + pedido.DataCriacao.ToLongDateString() + ";" + empresaVencedora + ";" + pedido.DataExpiracao.ToLongDateString() + ";" + pedido.Status + ";" + pedido.DataAlteracaoStatus.ToLongDateString() + ";" + pedido.DataDeSaida.ToLongDateString() + ";" + pedido.DataDeChegada.ToLongDateString() + ";" + pedido.InfoAdicional + ";" + pedido.Altura.ToString("F2") + ";" + pedido.Largura.ToString("F2") + ";" + pedido.Profundidade.ToString("F2") + ";" + MensagemServices.TipoMoedaToString(pedido.MoedaValorCarga) + ";" + pedido.ValorCarga.ToString("#,##0.00") + ";" + pedido.PesoCarga.ToString("F2") + ";" + pedido.MotivoCancelamento + ";" + tipoFrete + ";" + pedido.TipoDeCarga + ";");
            // Two blank lines separate the main block from the bids block.
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("Lances");
            // Header of the bids block: ten columns matching the row written for each bid below.
            sb.AppendLine("Empresa;Nome;Data;Moeda;Valor;Forma de pagamento;Prazo(dias);Email;Telefone;Detalhes;");
            foreach (InteresseEmPedido interesse in pedido.Interesses) {
                // One row per bid in the order of pedido.Interesses. The currency here is the
                // enum's own ToString, not TipoMoedaToString as in the main row, and the phone is
                // written as "(DDD)Telefone". Unlike the headers, rows end without a trailing
                // semicolon.
                sb.AppendLine(interesse.Autor.Empresa.NomeFantasia + ";" + interesse.Autor.PrimeiroNome + " " + interesse.Autor.UltimoNome + ";" + interesse.DataLance.ToLongDateString() + ";" + interesse.MoedaPreco + ";" + interesse.Preco.ToString("#,##0.00") + ";" + interesse.FormaDePagamento + ";" + interesse.PrazoDias + ";" + interesse.Autor.Email + ";(" + interesse.Autor.DDD + ")" + interesse.Autor.Telefone + ";" + interesse.Detalhe);
            }

            //
            // Arquivo
            //
            string data = sb.ToString();
            // The subfolder is created on demand, so the first export into a new base folder does
            // not fail.
            string folderPath = Path.Combine(filePath, "ContentFile");
            if (!Directory.Exists(folderPath)) {
                Directory.CreateDirectory(folderPath);
            }
            csvFileInfo.FileName = "cotacao_ifrete.csv";
            csvFileInfo.FullFileName = Path.Combine(folderPath, csvFileInfo.FileName);
            File.WriteAllText(csvFileInfo.FullFileName, data);
            return csvFileInfo;
        }

        /// <summary>
        /// Uses the base folder given to the constructor.
        /// </summary>
        public CsvFileInfo ExportarCSV(Pedido pedido) {
            return ExportarCSV(pedido, _filePath);
        }

        /// <summary>
        /// Fecha uma cotação setando a quantidade esperada de caminhões
        /// **Usa token**
        /// </summary>
        /// <param name="pedido"></param>
        public OpResponse<object> FecharCotacao(Pedido pedido) {
            // Sends the whole pedido to the server. The null check below is the pattern used by
            // every remote call in this class: a null reply from PostJsonObject is treated as no
            // connection.
            PedidoOperationRequest req = new PedidoOperationRequest(ProcessServices.Token) {
                Pedido = pedido
            };
            OpResponse<object> retorno = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.FecharCotacao, req);
            if (retorno == null) {
                retorno = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }
            return retorno;
        }

        /// <summary>
        /// Lista as cotações
        /// **Usa token**
        /// </summary>
        /// <param name="pagina">indice da página com base 1</param>
        /// <param name="statusAceitos">lista status aceitos</param>
        /// <returns></returns>
        public OpResponse<IList<SecaoPedido>> ListarMeusPedidos(int pagina, IList<Status> statusAceitos) {
            // The section list returned to the caller; only Success, Message and Code are copied
            // from the server reply, and Data is filled only when the reply succeeded.
            OpResponse<IList<SecaoPedido>> resposta = new OpResponse<IList<SecaoPedido>>();
            // Status values travel to the server as ints; statusAceitos must not be null, or the
            // foreach throws before any request is made.
            IList<int> status = new List<int>();
            foreach (Status s in statusAceitos) {
                status.Add((int)s);
            }
            // Pages are 1-based for callers and 0-based on the wire: pagina 1 becomes IndicePagina
            // 0, pagina 3 becomes 2.
            ListarMeusPedidosOperationRequest req = new ListarMeusPedidosOperationRequest(ProcessServices.Token) {
                StatusAceito = status,
                IndicePagina = pagina - 1
            };
            OpResponse<IList<Pedido>> retorno = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Pedido>>>(URL.ListarMeusPedidos, req, new string[2]);
            if (retorno == null) {
                retorno = new OpResponse<IList<Pedido>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            // The reply carries a list of Pedido while the caller gets sections, so the status
            // fields are copied one by one instead of returning the reply.
            resposta.Success = retorno.Success;
            resposta.Message = retorno.Message;
            resposta.Code = retorno.Code;

            // On failure Data is left unset rather than an empty list, so callers should check
            // Success before reading it.
            if (retorno.Success) {
                AgruparPedidoPorData(resposta, retorno);
            }

            return resposta;
        }

        /// <summary>
        /// Lista os pedidos de rotas favoritas para o usuario logado
        /// **Usa token**
        /// </summary>
        /// <param name="pagina">indice da página com base 1</param>
        public OpResponse<IList<SecaoPedido>> ListarRotasFavoritas(int pagina) {
            // Same flow as ListarMeusPedidos, but no status filter is sent: StatusAceito stays
            // unset in the request.
            OpResponse<IList<SecaoPedido>> resposta = new OpResponse<IList<SecaoPedido>>();
            ListarMeusPedidosOperationRequest req = new ListarMeusPedidosOperationRequest(ProcessServices.Token) {
                IndicePagina = pagina - 1
            };
            OpResponse<IList<Pedido>> retorno = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Pedido>>>(URL.ListarPedidosRotasFavoritas, req);
            if (retorno == null) {
                retorno = new OpResponse<IList<Pedido>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            resposta.Success = retorno.Success;
            resposta.Message = retorno.Message;
            resposta.Code = retorno.Code;

            if (retorno.Success) {
                AgruparPedidoPorData(resposta, retorno);
            }

            return resposta;
        }

        /// <summary>
        /// Lista os pedidos do transportador onde ele ainda não deu nenhum lance
        /// **Usa token**
        /// </summary>
        /// <param name="pagina">indice da página com base 1</param>
        public OpResponse<IList<SecaoPedido>> ListarNovasCotacoesTransportador(int pagina) {
            // Same flow as ListarRotasFavoritas, only the endpoint differs.
            OpResponse<IList<SecaoPedido>> resposta = new OpResponse<IList<SecaoPedido>>();
            ListarMeusPedidosOperationRequest req = new ListarMeusPedidosOperationRequest(ProcessServices.Token) {
                IndicePagina = pagina - 1
            };
            OpResponse<IList<Pedido>> retorno = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Pedido>>>(URL.ListarPedidosNovosTransportador, req);
            if (retorno == null) {
                retorno = new OpResponse<IList<Pedido>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            resposta.Success = retorno.Success;
            resposta.Message = retorno.Message;
            resposta.Code = retorno.Code;

            if (retorno.Success) {
                AgruparPedidoPorData(resposta, retorno);
            }

            return resposta;
        }

        /// <summary>
        /// Lista os pedidos onde o transportador deu pelo menos um lance
        /// **Usa token**
        /// </summary>

        public OpResponse<IList<SecaoPedido>> ListarCotacoesTransportadorPorStatus(int pagina, IList<Status> statusAceito) {
            // Same flow as ListarMeusPedidos, with a different endpoint and without the extra
            // string array argument.
            OpResponse<IList<SecaoPedido>> resposta = new OpResponse<IList<SecaoPedido>>();
            IList<int> status = new List<int>();
            foreach (Status s in statusAceito) {
                status.Add((int)s);
            }
            ListarMeusPedidosOperationRequest req = new ListarMeusPedidosOperationRequest(ProcessServices.Token) {
                StatusAceito = status,
                IndicePagina = pagina - 1
            };
            OpResponse<IList<Pedido>> retorno = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Pedido>>>(URL.ListarPedidosComInteressesTransportador, req);
            if (retorno == null) {
                retorno = new OpResponse<IList<Pedido>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }

            resposta.Success = retorno.Success;
            resposta.Message = retorno.Message;
            resposta.Code = retorno.Code;

            if (retorno.Success) {
                AgruparPedidoPorData(resposta, retorno);
            }

            return resposta;
        }

        /// <summary>
        /// Lista os pedidos que batem com o valor passado.
        /// Valores com menos de 3 caracteres retornam success false
        /// Esse método guarda as consultar em um cache de busca separada para embarcador e para transportador
        /// </summary>
        /// <param name="busca">até 12 caracteres e apenas simbolos ~ # @ * + % { } = _ - | ^</param>
        /// <returns></returns>
        public OpResponse<IList<SecaoPedido>> BuscarCotacoesEmbarcador(string busca) {
            // Only the embarcador endpoint and the embarcador cache differ from the transportador
            // variant; the length rule is checked in BuscarCotacoes, and no character check is
            // made here.
            return BuscarCotacoes(busca, URL.ListarPedidosPorNomeOuVoucherEmbarcador, _mapBuscaEmbarcador);
        }
        /// <summary>
        /// Lista os pedidos que batem com o valor passado.
        /// Valores com menos de 3 caracteres retornam success false
        /// Esse método guarda as consultar em um cache de busca separada para embarcador e para transportador
        /// </summary>
        /// <param name="busca">até 12 caracteres e apenas simbolos ~ # @ * + % { } = _ - | ^</param>
        /// <returns></returns>
        public OpResponse<IList<SecaoPedido>> BuscarCotacoesTransportador(string busca) {
            // Uses the transportador cache, so clearing or filling it never affects the embarcador
            // search.
            return BuscarCotacoes(busca, URL.ListarPedidosPorNomeOuVoucherTransportador, _mapBuscaTransportador);
        }

        /// <summary>
        /// Busca a cotação pelo voucher exato
        /// </summary>
        /// <param name="voucher">palavra com 5 caracteres</param>
        public OpResponse<Oferta> BuscarVoucherExato(string voucher) {
            // Only blank input is rejected locally; length is left to the server. Unlike the name
            // search, results here are not cached.
            if (string.IsNullOrWhiteSpace(voucher)) {
                return new OpResponse<Oferta>(false, MensagemServices.Mensagens[ProcessMessage.VoucherNomeInvalido]);
            }

            VoucherRequest req = new VoucherRequest(ProcessServices.Token) {
                Voucher = voucher
            };
            OpResponse<Oferta> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<Oferta>>(URL.BuscarVoucherExato, req);
            if (resposta == null) {
                resposta = new OpResponse<Oferta>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }
            return resposta;
        }

        /// <summary>
        /// Desembrulha o pedido, planificando as informações
        /// </summary>
        /// <param name="idOferta"></param>
        /// <returns>Pedido</returns>
        public OpResponse<Pedido> ObterDetalhesPedidoEmbarcador(long idOferta) {
            DetalhePedidoRequest req = new DetalhePedidoRequest(ProcessServices.Token) {
                IdOferta = idOferta
            };
            // The reply is used directly as the Pedido; on success TipoFretePai is filled locally
            // from the configuration, since it is derived from TipoDeFrete rather than sent by the
            // server. This assumes Data is present whenever Success is true.
            OpResponse<Pedido> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<Pedido>>(URL.DetalhesPedidoEmbarcador, req);
            if (resposta == null) {
                resposta = new OpResponse<Pedido>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }
            if (resposta.Success) {
                resposta.Data.TipoFretePai = ProcessServices.Configuracao.ObterFretePai(resposta.Data.TipoDeFrete);
            }
            return resposta;
        }

        /// <summary>
        /// Desembrulha o pedido, planificando as informações
        /// </summary>
        /// <param name="idOferta"></param>
        /// <returns>Pedido</returns>
        public OpResponse<Pedido> ObterDetalhesPedidoTransportador(long idOferta) {
            DetalhePedidoRequest req = new DetalhePedidoRequest(ProcessServices.Token) {
                IdOferta = idOferta
            };
            // Same as the embarcador variant, against the transportador endpoint.
            OpResponse<Pedido> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<Pedido>>(URL.DetalhesPedidoTransportador, req);
            if (resposta == null) {
                resposta = new OpResponse<Pedido>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }
            if (resposta.Success) {
                resposta.Data.TipoFretePai = ProcessServices.Configuracao.ObterFretePai(resposta.Data.TipoDeFrete);
            }
            return resposta;
        }

        /// <summary>
        /// Obtem a quantidade de pedidos pendentes de lance do transportador
        /// </summary>
        /// <returns></returns>
        public OpResponse<int> ObterQtdePendentesTransportador() {
            // Carries only the token; no local checks.
            OperationRequest req = new OperationRequest(ProcessServices.Token);
            OpResponse<int> retorno = ProcessServices.RequestManager.PostJsonObject<OpResponse<int>>(URL.ObterQtdePendentesTransportador, req);
            if (retorno == null) {
                retorno = new OpResponse<int>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }
            return retorno;
        }

        /// <summary>
        /// Envia um lance para um pedido em específico
        /// **Usa token**
        /// </summary>
        /// <param name="idPedido"></param>
        /// <param name="interesse"></param>
        /// <returns>sucesso</returns>
        public OpResponse<object> DarInteresseEmPedido(long idPedido, InteresseEmPedido interesse) {
            // The bid is checked first, so an invalid bid never reaches the network. Only
            // ArgumentException is caught: a null interesse fails with NullReferenceException
            // inside Validar and propagates.
            try {
                Validar(interesse);
            } catch (ArgumentException e) {
                return new OpResponse<object>(false, e.Message);
            }
            // The pedido id and the bid travel together; the bid object is sent as passed.
            DarInteresseOperationRequest req = new DarInteresseOperationRequest(ProcessServices.Token) {
                IdPedido = idPedido,
                InteresseEmPedido = interesse
            };

            OpResponse<object> retorno = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.DarInteresseEmPedido, req, new string[2]);
            if (retorno == null) {
                retorno = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }
            return retorno;
        }

        /// <summary>
        /// Cancela o interesse do usuario atual em determinado pedido
        /// **Usa token**
        /// </summary>
        /// <param name="idPedido"></param>
        /// <param name="motivo"></param>
        /// <returns>sucesso</returns>
        public OpResponse<object> CancelarInteresseEmPedido(long idPedido, string motivo) {
            try {
                // A blank reason is rejected locally with the MotivoInvalido message.
                ValidarMotivo(motivo);
            } catch (ArgumentException e) {
                return new OpResponse<object>(false, e.Message);
            }
            // The pedido id is sent in the IdOferta field.
            CancelarInteresseOperationRequest req = new CancelarInteresseOperationRequest(ProcessServices.Token) {
                IdOferta = idPedido,
                Motivo = motivo
            };
            OpResponse<object> retorno = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.CancelarInteresseEmPedido, req);
            if (retorno == null) {
                retorno = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }
            return retorno;
        }

        /// <summary>
        /// Encerra a viagem
        /// **Usa token**
        /// </summary>
        /// <param name="idPedido"></param>
        /// <param name="motivo"></param>
        /// <returns>sucesso</returns>
        public OpResponse<object> EncerrarPedido(long idPedido, long idInteresseEmPedido, string motivo) {
            try {
                // Same reason check as the cancellations, done before the request is built.
                ValidarMotivo(motivo);
            } catch (ArgumentException e) {
                return new OpResponse<object>(false, e.Message);
            }
            // Besides the reason, the server receives which bid (idInteresseEmPedido) the trip is
            // being closed with.
            EncerrarPedidoOperationRequest req = new EncerrarPedidoOperationRequest(ProcessServices.Token) {
                IdOferta = idPedido,
                IdInteresseEmPedido = idInteresseEmPedido,
                Motivo = motivo
            };
            OpResponse<object> retorno = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.EncerrarPedido, req);
            if (retorno == null) {
                retorno = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }
            return retorno;
        }

        /// <summary>
        /// Valida o pedido antes de chamar o metodo para ser fininado
        /// </summary>
        /// <param name="pedido"></param>
        /// <returns>sucesso</returns>
        public OpResponse<long> ValidarPedido(Pedido pedido) {
            // Runs only the local checks and never contacts the server; CadastrarPedido does not
            // call it, so callers run it themselves before registering.
            try {
                Validar(pedido);
            } catch (ArgumentException e) {
                // The message of the first rule that fails is returned; later rules are not
                // reported.
                return new OpResponse<long>(false, e.Message);
            }
            return new OpResponse<long>(true, string.Empty);
        }

        /// <summary>
        /// Efetua o cadastro de um pedido
        /// **Usa token**
        /// </summary>
        /// <param name="pedido"></param>
        /// <returns>sucesso</returns>
        public OpResponse<long> CadastrarPedido(Pedido pedido) {
            // Three lookups run before the request, each stopping at the first failure: origin
            // address, then destination address, then distance. Address failures have their own
            // messages, while a distance failure reports SemConexao.
            bool resultado = ProcessServices.Google.CarregarDetalheEndereco(pedido.EnderecoOrigem);
            if (!resultado) {
                return new OpResponse<long>(MensagemServices.Mensagens[ProcessMessage.GeoLocalizacaoOrigemNaoEncontrado]);
            }
            resultado = ProcessServices.Google.CarregarDetalheEndereco(pedido.EnderecoDestino);
            if (!resultado) {
                return new OpResponse<long>(MensagemServices.Mensagens[ProcessMessage.GeoLocalizacaoDestinoNaoEncontrado]);
            }
            resultado = ProcessServices.Google.CarregarDistancia(pedido);
            if (!resultado) {
                return new OpResponse<long>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }
            PedidoOperationRequest req = new PedidoOperationRequest(ProcessServices.Token) {
                Pedido = pedido
            };
            // The server answers with the new id.
            OpResponse<long> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<long>>(URL.CadastrarPedido, req);
            if (resposta == null) {
                resposta = new OpResponse<long>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }
            // On success the id is written back into the caller's pedido, so the same object can
            // be used in later calls that need IdOferta.
            if (resposta.Success) {
                pedido.IdOferta = resposta.Data;
            }
            return resposta;
        }

        /// <summary>
        /// Cancela o pedido
        /// **Usa token**
        /// </summary>
        /// <param name="idPedido"></param>
        /// <param name="motivo"></param>
        /// <returns>sucesso</returns>
        public OpResponse<object> CancelarPedido(long idPedido, string motivo) {
            // Reuses the cancel-bid request type; only the endpoint makes this a pedido
            // cancellation.
            try {
                ValidarMotivo(motivo);
            } catch (ArgumentException e) {
                return new OpResponse<object>(false, e.Message);
            }
            CancelarInteresseOperationRequest req = new CancelarInteresseOperationRequest(ProcessServices.Token) {
                IdOferta = idPedido,
                Motivo = motivo
            };
            OpResponse<object> retorno = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.CancelarPedido, req);
            if (retorno == null) {
                retorno = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }
            return retorno;
        }

        /// <summary>
        /// Informa se o interesse deve ser visto como interesse em pedido ou como interesse
        /// </summary>
        /// <param name="interesse"></param>
        /// <returns></returns>
        public bool IsInteresseEmPedido(Interesse interesse) {
            // True only for an InteresseEmPedido whose MoedaPreco is not NENHUMA; a null argument
            // or a plain Interesse yields false.
            InteresseEmPedido interesseEmPedido = interesse as InteresseEmPedido;
            return interesseEmPedido != null && interesseEmPedido.MoedaPreco != TipoMoeda.NENHUMA;
        }
        /// <summary>
        /// Informa se a oferta deve ser vista como pedido
        /// </summary>
        /// <param name="oferta"></param>
        /// <returns></returns>
        public bool IsPedido(Oferta oferta) {
            // True only for a Pedido with an origin address; a null argument yields false.
            Pedido pedido = oferta as Pedido;
            return pedido != null && pedido.EnderecoOrigem != null;
        }

        /// <summary>
        /// Shared search: validate the length, answer from mapCache if possible, otherwise query
        /// the server, group the result by day and cache it when successful.
        /// </summary>
        private OpResponse<IList<SecaoPedido>> BuscarCotacoes(string busca, string url, IDictionary<string, OpResponse<IList<SecaoPedido>>> mapCache) {
            //
            // Contagem invalida
            //
            if (string.IsNullOrWhiteSpace(busca) || busca.Length < 3) {
                return new OpResponse<IList<SecaoPedido>>(false, MensagemServices.Mensagens[ProcessMessage.VoucherNomeInvalido]);
            }

            //
            // Cache
            //
            lock (mapCache) {
                if (mapCache.ContainsKey(busca)) {
                    return mapCache[busca];
                }
            }

            //
            // Busca remota
            //
            VoucherNomeRequest req = new VoucherNomeRequest(ProcessServices.Token) {
                StringBusca = busca
            };
            // The lock is not held during the request, so two threads searching for the same text
            // at the same time may both reach the server.
            OpResponse<IList<SecaoPedido>> resp = new OpResponse<IList<SecaoPedido>>();
            OpResponse<IList<Pedido>> retorno = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Pedido>>>(url, req);
            if (retorno == null) {
                retorno = new OpResponse<IList<Pedido>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
            }
            resp.Success = retorno.Success;
            resp.Message = retorno.Message;
            resp.Code = retorno.Code;

            // Failed replies are not cached, so the next search for the same text tries the server
            // again.
            if (retorno.Success) {
                AgruparPedidoPorData(resp, retorno);
                lock (mapCache) {
                    // Another thread may have stored the same key since the check above; Add alone
                    // would throw on the duplicate key, so the existing entry is overwritten
                    // instead and the last reply to finish wins.
                    if (mapCache.ContainsKey(busca)) {
                        mapCache[busca] = resp;
                    } else {
                        mapCache.Add(busca, resp);
                    }
                }
            }

            return resp;
        }

        private void AgruparPedidoPorData(OpResponse<IList<SecaoPedido>> resposta, OpResponse<IList<Pedido>> response) {
            // Data is always replaced by a new list, empty when the reply has no pedidos;
            // response.Data must not be null here, or Count throws.
            resposta.Data = new List<SecaoPedido>();
            if (response.Data.Count > 0) {
                // One section per calendar day, keyed by the day at midnight.
                IDictionary<DateTime, SecaoPedido> mapSecaoPedido = new Dictionary<DateTime, SecaoPedido>();
                foreach (Pedido pedido in response.Data) {
                    //
                    // Agrupa os pedidos pela data
                    //
                    DateTime data = new DateTime(pedido.DataCriacao.Year, pedido.DataCriacao.Month, pedido.DataCriacao.Day);
                    if (!mapSecaoPedido.ContainsKey(data)) {
                        mapSecaoPedido.Add(data, new SecaoPedido(data));
                    }
                    mapSecaoPedido[data].Pedidos.Add(pedido);
                }
                //
                // Adiciona do pedido mais recente para o mais antigo
                //
                IEnumerable<DateTime> chaves = mapSecaoPedido.Keys.OrderByDescending(x => x);
                foreach (DateTime chave in chaves) {
                    SecaoPedido secao = mapSecaoPedido[chave];
                    // Within a day, pedidos are sorted by DataExpiracao, earliest first; OrderBy
                    // is stable, so ties keep the server's order.
                    secao.Pedidos = secao.Pedidos.OrderBy(x => x.DataExpiracao).ToList();
                    resposta.Data.Add(secao);
                }
            }
        }

        /// <summary>
        /// Valida o lance antes de efetuar o envio
        /// </summary>
        private void Validar(InteresseEmPedido interesse) {
            // Checks run in this order and the first failure ends the method, so the user sees one
            // message at a time.
            if (string.IsNullOrWhiteSpace(interesse.Detalhe)) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DetalheInvalido]);
            }
            // Detalhe may have up to 70 characters: 70 passes, 71 fails.
            if (interesse.Detalhe.Length > 70) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DetalheTamanho]);
            }
            // Only zero is rejected; Preco and PrazoHoras values other than zero pass.
            if (interesse.Preco == 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.PrecoInvalido]);
            }
            if (interesse.PrazoHoras == 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.PrazoHorasInvalido]);
            }
            if (string.IsNullOrWhiteSpace(interesse.FormaDePagamento)) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.FormaPagamentoInvalido]);
            }
        }

        /// <summary>
        /// Valida o motivo de cancelamento
        /// </summary>
        private void ValidarMotivo(string motivo) {
            // Null, empty or whitespace-only reasons all map to the same MotivoInvalido message.
            if (string.IsNullOrWhiteSpace(motivo)) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.MotivoInvalido]);
            }
        }

        /// <summary>
        /// Valida os dados do pedido
        /// </summary>
        private void Validar(Pedido pedido) {
            // The order is the offer fields, then the origin, then the destination, then
            // TipoDeCarga; the first rule that fails throws and hides the rest.
            ValidarOferta(pedido);
            ValidarOrigem(pedido.EnderecoOrigem);
            ValidarDestino(pedido.EnderecoDestino);
            if (string.IsNullOrWhiteSpace(pedido.TipoDeCarga)) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.TipoCargaInvalido]);
            }
        }

        /// <summary>
        /// Valida os dados da Origem
        /// </summary>
        private void ValidarOrigem(Endereco endereco) {
            // A missing address and a blank street share the RuaOrigemInvalido message.
            if (endereco == null) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.RuaOrigemInvalido]);
            }
            if (string.IsNullOrWhiteSpace(endereco.Rua)) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.RuaOrigemInvalido]);
            }
            // Only zero is rejected as a house number.
            if (endereco.Numero == 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.NumeroOrigemInvalido]);
            }
            if (string.IsNullOrWhiteSpace(endereco.Cep)) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.CEPOrigemInvalido]);
            }
        }

        /// <summary>
        /// Valida os dados do Destino
        /// </summary>
        private void ValidarDestino(Endereco endereco) {
            // Same rules as ValidarOrigem, with the destination messages.
            if (endereco == null) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.RuaDestinoInvalido]);
            }
            if (string.IsNullOrWhiteSpace(endereco.Rua)) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.RuaDestinoInvalido]);
            }
            if (endereco.Numero == 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.NumeroDestinoInvalido]);
            }
            if (string.IsNullOrWhiteSpace(endereco.Cep)) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.CEPDestinoInvalido]);
            }
        }

        /// <summary>
        /// Valida os dados da Oferta
        /// </summary>
        private void ValidarOferta(Oferta oferta) {
            // "Today" is taken as local midnight, so the date checks below compare against the
            // start of the current day, not the current time.
            DateTime hoje = DateTime.Now;
            hoje = new DateTime(hoje.Year, hoje.Month, hoje.Day);
            if (string.IsNullOrWhiteSpace(oferta.Titulo)) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.TituloInvalido]);
            }
            // For dimensions, weight and value only zero is rejected.
            if (oferta.Altura == 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.AlturaInvalido]);
            }
            if (oferta.Largura == 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.LarguraInvalido]);
            }
            if (oferta.Profundidade == 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.ProfundidadeInvalido]);
            }
            if (oferta.PesoCarga == 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.PesoCargaInvalido]);
            }
            if (oferta.ValorCarga == 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.ValorCargaInvalido]);
            }
            // DateTime.MinValue is treated as a date that was never set.
            if (oferta.DataExpiracao == DateTime.MinValue) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataExpiracaoInvalido]);
            }
            if (oferta.DataDeChegada == DateTime.MinValue) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataChegadaInvalido]);
            }
            if (oferta.DataDeSaida == DateTime.MinValue) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataSaidaInvalido]);
            }
            // An enum value of zero counts as no freight type chosen.
            if (oferta.TipoDeFrete == 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.TipoFreteInvalido]);
            }
            // Departure must be after today's midnight: today at 00:00 fails, today at 08:00
            // passes, since 8 hours is greater than zero. Expiration and arrival follow the same
            // rule.
            if (oferta.DataDeSaida.Subtract(hoje).TotalHours <= 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataSaidaHoje]);
            }
            if (oferta.DataExpiracao.Subtract(hoje).TotalMinutes <= 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataExpiracaoHoje]);
            }
            if (oferta.DataDeChegada.Subtract(hoje).TotalHours <= 0) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataChegadaHoje]);
            }
            // The dates must then run in order, expiration <= departure <= arrival; e.g.
            // expiration one day from now, departure two days out and arrival five days out
            // passes, while a departure after the arrival fails here.
            if (oferta.DataDeSaida > oferta.DataDeChegada) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataSaidaPassado]);
            }
            if (oferta.DataExpiracao > oferta.DataDeSaida) {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DataExpiracaoPassado]);
            }
        }
    }
}
