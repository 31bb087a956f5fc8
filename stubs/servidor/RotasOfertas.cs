// Part of the stand-in for the app's backend: quotes (cotações), bids, promotions and vouchers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;

namespace br.com.lanraro.fretefacil.servidor
{
    internal partial class Backend
    {
        #region Comum

        IEnumerable<Registro> Pedidos { get { return _ofertas.Values.Where(r => r.P != null); } }

        IEnumerable<Registro> Promocoes { get { return _ofertas.Values.Where(r => r.Pr != null); } }

        static bool DeuInteresse(Registro r, Conta c)
        {
            return Interesses(r).Any(i => i.Autor.IdUsuario == c.Id);
        }

        static void ValidarOferta(Oferta o)
        {
            if (string.IsNullOrWhiteSpace(o.Titulo))
                throw new Recusa("Título inválido.");
            if (o.Altura <= 0 || o.Largura <= 0 || o.Profundidade <= 0)
                throw new Recusa("Dimensões inválidas.");
            if (o.PesoCarga <= 0)
                throw new Recusa("Peso da carga inválido.");
            if (o.ValorCarga <= 0)
                throw new Recusa("Valor da carga inválido.");
            if (o.DataExpiracao <= DateTime.Now)
                throw new Recusa("A data de expiração já passou.");
            if (o.DataExpiracao > o.DataDeSaida)
                throw new Recusa("A expiração deve ser antes da saída.");
            if (o.DataDeSaida > o.DataDeChegada)
                throw new Recusa("A saída deve ser antes da chegada.");
        }

        static void ValidarEndereco(Endereco e, string qual)
        {
            if (e == null || string.IsNullOrWhiteSpace(e.Rua) || string.IsNullOrWhiteSpace(e.Cidade) || string.IsNullOrWhiteSpace(e.Estado))
                throw new Recusa("Endereço de " + qual + " inválido.");
            if (e.Numero <= 0)
                throw new Recusa("Número do endereço de " + qual + " inválido.");
            if (e.Latitude == 0 && e.Longitude == 0)
                throw new Recusa("Endereço de " + qual + " sem localização.");
        }

        /// <summary>
        /// Uma oferta nova: id, autor, criação, voucher de 5 caracteres (busca e login do
        /// motorista), trajeto vazio e status Aberto.
        /// </summary>
        Registro Guardar(Oferta o, Conta autor)
        {
            o.IdOferta = NovoId();
            o.Autor = Ref(autor);
            o.DataCriacao = DateTime.Now;
            o.Historico = new List<HistoricoStatus>();
            o.Comprovante = new ComprovanteEntrega();
            o.MotivoCancelamento = string.Empty;
            o.Trajeto = new Trajeto { IdTrajeto = NovoId() };
            o.DeiInteresse = false;
            o.VoucherLocalizacao = NovoVoucher();
            o.SenhaVoucherLocalizacao = null;
            var r = new Registro { O = o };
            MudarStatus(r, Status.Aberto);
            _ofertas[o.IdOferta] = r;
            return r;
        }

        /// <summary>
        /// Fecha o negócio com o interesse: gera a senha do motorista (só o transportador a vê) e
        /// avisa a outra parte.
        /// </summary>
        void Fechar(Registro r, Interesse escolhido)
        {
            if (r.P != null)
                r.P.InteresseEscolhido = (InteresseEmPedido)escolhido;
            else
                r.Pr.InteresseEscolhido = escolhido;
            r.SenhaMotorista = RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
            // O app não mostra a senha do motorista: ela vai por e-mail ao transportador do negócio.
            EnviarEmail(_contas[LadoTransportador(r)], "Negócio fechado no iFrete: " + r.O.Titulo,
                        "Voucher: " + r.O.VoucherLocalizacao + " | Senha do motorista: " + r.SenhaMotorista);
            MudarStatus(r, Status.NegocioFechado);
            if (r.P != null)
                Notificar(LadoTransportador(r), TipoAcao.CotacaoFechado, Resumo(r, escolhido));
            else
                Notificar(LadoEmbarcador(r), TipoAcao.PromocaoFechado, Resumo(r, escolhido));
        }

        /// <summary>
        /// Antes do trajeto começar fica CanceladaPreInicio, depois CanceladaPosInicio; quem deu
        /// interesse é avisado.
        /// </summary>
        OpResponse<object> Cancelar(string json, bool pedido)
        {
            var req = Ler<CancelarInteresseOperationRequest>(json);
            var c = Autenticar(req);
            var r = Achar(req.IdOferta, pedido);
            if (r.O.Autor.IdUsuario != c.Id)
                throw new Recusa("Só o autor pode cancelar.");
            if (string.IsNullOrWhiteSpace(req.Motivo))
                throw new Recusa("Informe o motivo.");
            var s = r.O.Status;
            if (s != Status.Aberto && s != Status.NegocioFechado && s != Status.EmTrajeto)
                throw new Recusa("Esta oferta não pode mais ser cancelada.");
            r.O.MotivoCancelamento = req.Motivo;
            MudarStatus(r, s == Status.EmTrajeto ? Status.CanceladaPosInicio : Status.CanceladaPreInicio);
            foreach (var i in Interesses(r))
                Notificar(i.Autor.IdUsuario, pedido ? TipoAcao.CotacaoCancelado : TipoAcao.PromocaoCancelado, Resumo(r, i));
            return Ok(null, pedido ? "Cotação cancelada." : "Promoção cancelada.");
        }

        Interesse InteresseDe(Registro r, Interesse pedido)
        {
            var i = pedido == null ? null : Interesses(r).FirstOrDefault(x => x.IdInteresse == pedido.IdInteresse);
            if (i == null)
                throw new Recusa("Interesse não encontrado nesta oferta.");
            return i;
        }

        #endregion

        #region Cotações

        static bool NaRota(Conta t, Pedido p)
        {
            return (t.U.RotasFavoritas ?? new List<Rota>()).Any(rt => IgualSemCaixa(rt.Origem.SiglaEstado, p.EnderecoOrigem.Estado)
                                                                     && IgualSemCaixa(rt.Destino.SiglaEstado, p.EnderecoDestino.Estado));
        }

        OpResponse<object> CriarPedido(string json)
        {
            var req = Ler<PedidoOperationRequest>(json);
            var c = ComoEmbarcador(req);
            var p = req.Pedido;
            if (p == null)
                throw new Recusa("Cotação inválida.");
            ValidarOferta(p);
            if (p.TipoDeFrete == 0)
                throw new Recusa("Tipo de frete inválido.");
            ValidarEndereco(p.EnderecoOrigem, "origem");
            ValidarEndereco(p.EnderecoDestino, "destino");
            if (string.IsNullOrWhiteSpace(p.TipoDeCarga))
                throw new Recusa("Tipo de carga inválido.");
            p.Interesses = new List<InteresseEmPedido>();
            p.InteresseEscolhido = null;
            p.TrajetoLiberado = false;
            if (p.DistanciaAproximadaEmKm <= 0)
                p.DistanciaAproximadaEmKm = Lugares.Km(p.EnderecoOrigem.Latitude, p.EnderecoOrigem.Longitude, p.EnderecoDestino.Latitude, p.EnderecoDestino.Longitude);
            var r = Guardar(p, c);
            foreach (var t in _contas.Values.Where(t => t.EhTransportador && NaRota(t, p)))
                Notificar(t.Id, TipoAcao.NovaCotacaoCompativel, Resumo(r));
            return Ok(p.IdOferta, "Cotação criada.");
        }

        OpResponse<object> ListarMeusPedidos(string json)
        {
            var req = Ler<ListarMeusPedidosOperationRequest>(json);
            var c = ComoEmbarcador(req);
            return Ok(Listar<Pedido>(Pedidos.Where(r => r.O.Autor.IdUsuario == c.Id), c, req));
        }

        OpResponse<object> ListarPedidosNovos(string json)
        {
            var req = Ler<ListarMeusPedidosOperationRequest>(json);
            var c = ComoTransportador(req);
            return Ok(Listar<Pedido>(Pedidos.Where(r => r.O.Status == Status.Aberto && !DeuInteresse(r, c)), c, req));
        }

        OpResponse<object> ListarPedidosCompativeis(string json)
        {
            var req = Ler<ListarMeusPedidosOperationRequest>(json);
            var c = ComoTransportador(req);
            return Ok(Listar<Pedido>(Pedidos.Where(r => r.O.Status == Status.Aberto && NaRota(c, r.P)), c, req));
        }

        OpResponse<object> ListarPedidosComInteresses(string json)
        {
            var req = Ler<ListarMeusPedidosOperationRequest>(json);
            var c = ComoTransportador(req);
            return Ok(Listar<Pedido>(Pedidos.Where(r => DeuInteresse(r, c)), c, req));
        }

        OpResponse<object> ObterPendentes(string json)
        {
            var c = ComoTransportador(Ler<OperationRequest>(json));
            return Ok(Pedidos.Count(r => r.O.Status == Status.Aberto && !DeuInteresse(r, c)));
        }

        /// <summary>
        /// Por título (sem caixa nem acentos) ou voucher exato; o embarcador busca nas suas,
        /// o transportador nas abertas e nas que deu lance.
        /// </summary>
        OpResponse<object> BuscarPedidos(string json)
        {
            var req = Ler<VoucherNomeRequest>(json);
            var c = Autenticar(req);
            var busca = (req.StringBusca ?? "").Trim();
            if (busca.Length < 3)
                throw new Recusa("Informe ao menos 3 caracteres.");
            var visiveis = Pedidos.Where(r => c.EhTransportador ? r.O.Status == Status.Aberto || DeuInteresse(r, c) : r.O.Autor.IdUsuario == c.Id);
            return Ok(Listar<Pedido>(visiveis.Where(r => Contem(r.O.Titulo, busca) || IgualSemCaixa(r.O.VoucherLocalizacao, busca)), c,
                                     new ListarMeusPedidosOperationRequest(req.Token)));
        }

        OpResponse<object> DetalhesPedido(string json)
        {
            var req = Ler<DetalhePedidoRequest>(json);
            var c = Autenticar(req);
            var r = Achar(req.IdOferta, true);
            bool pode = r.O.Autor.IdUsuario == c.Id || (c.EhTransportador && (r.O.Status == Status.Aberto || DeuInteresse(r, c)));
            if (!pode)
                throw new Recusa("Cotação não encontrada.");
            return Ok(VerPedido(r, c, Visao.Detalhe));
        }

        OpResponse<object> BuscarVoucherExato(string json)
        {
            var req = Ler<VoucherRequest>(json);
            var c = Autenticar(req);
            var r = _ofertas.Values.FirstOrDefault(x => IgualSemCaixa(x.O.VoucherLocalizacao, (req.Voucher ?? "").Trim()));
            if (r == null)
                throw new Recusa("Voucher não encontrado.");
            return Ok(Ver(r, c, Visao.Detalhe));
        }

        OpResponse<object> DarInteresseEmPedido(string json)
        {
            var req = Ler<DarInteresseOperationRequest>(json);
            var c = ComoTransportador(req);
            var r = Achar(req.IdPedido, true);
            if (r.O.Status != Status.Aberto)
                throw new Recusa("Esta cotação não está mais aberta.");
            if (DeuInteresse(r, c))
                throw new Recusa("Você já deu um lance nesta cotação.");
            var l = req.InteresseEmPedido;
            if (l == null || l.Preco <= 0)
                throw new Recusa("Preço inválido.");
            if (l.MoedaPreco != TipoMoeda.Real && l.MoedaPreco != TipoMoeda.Dolar)
                throw new Recusa("Moeda inválida.");
            if (l.PrazoHoras <= 0)
                throw new Recusa("Prazo inválido.");
            if (string.IsNullOrWhiteSpace(l.FormaDePagamento))
                throw new Recusa("Forma de pagamento inválida.");
            if (string.IsNullOrWhiteSpace(l.Detalhe) || l.Detalhe.Length > 70)
                throw new Recusa("Detalhe inválido.");
            var novo = new InteresseEmPedido
            {
                IdInteresse = NovoId(), Autor = Ref(c), DataLance = DateTime.Now, Preco = l.Preco, MoedaPreco = l.MoedaPreco,
                PrazoHoras = l.PrazoHoras, FormaDePagamento = l.FormaDePagamento, Detalhe = l.Detalhe
            };
            r.P.Interesses.Add(novo);
            Notificar(r.O.Autor.IdUsuario, TipoAcao.CotacaoNovoInteresse, Resumo(r, novo));
            return Ok(null, "Lance enviado.");
        }

        OpResponse<object> CancelarInteresseEmPedido(string json)
        {
            var req = Ler<CancelarInteresseOperationRequest>(json);
            var c = ComoTransportador(req);
            var r = Achar(req.IdOferta, true);
            var meu = r.P.Interesses.FirstOrDefault(i => i.Autor.IdUsuario == c.Id);
            if (meu == null)
                throw new Recusa("Você não deu lance nesta cotação.");
            if (r.O.Status != Status.Aberto)
                throw new Recusa("O lance só pode ser retirado com a cotação aberta.");
            if (string.IsNullOrWhiteSpace(req.Motivo))
                throw new Recusa("Informe o motivo.");
            r.P.Interesses.Remove(meu);
            return Ok(null, "Lance retirado.");
        }

        OpResponse<object> FecharNegocio(string json)
        {
            var req = Ler<PedidoOperationRequest>(json);
            var c = ComoEmbarcador(req);
            var r = Achar(req.Pedido == null ? 0 : req.Pedido.IdOferta, true);
            if (r.O.Autor.IdUsuario != c.Id)
                throw new Recusa("Só o autor fecha o negócio.");
            if (r.O.Status != Status.Aberto)
                throw new Recusa("Esta cotação não está mais aberta.");
            Fechar(r, InteresseDe(r, req.Pedido.InteresseEscolhido));
            return Ok(null, "Negócio fechado. Voucher: " + r.O.VoucherLocalizacao);
        }

        /// <summary>
        /// O embarcador encerra a viagem do lance escolhido: a cotação fica entregue sem o
        /// comprovante do motorista.
        /// </summary>
        OpResponse<object> EncerrarPedido(string json)
        {
            var req = Ler<EncerrarPedidoOperationRequest>(json);
            var c = ComoEmbarcador(req);
            var r = Achar(req.IdOferta, true);
            if (r.O.Autor.IdUsuario != c.Id || r.P.InteresseEscolhido == null || r.P.InteresseEscolhido.IdInteresse != req.IdInteresseEmPedido)
                throw new Recusa("Negócio não encontrado.");
            if (r.O.Status != Status.NegocioFechado && r.O.Status != Status.EmTrajeto)
                throw new Recusa("Esta cotação não está em andamento.");
            if (string.IsNullOrWhiteSpace(req.Motivo))
                throw new Recusa("Informe o motivo.");
            MudarStatus(r, Status.Entregue);
            Notificar(LadoTransportador(r), TipoAcao.CotacaoEntregue, Resumo(r));
            return Ok(null, "Cotação encerrada.");
        }

        #endregion

        #region Promoções e vouchers

        static void ValidarCidades(Promocao p)
        {
            if (string.IsNullOrWhiteSpace(p.CidadeDeOrigem) || string.IsNullOrWhiteSpace(p.UfOrigem))
                throw new Recusa("Cidade de origem inválida.");
            if (string.IsNullOrWhiteSpace(p.CidadeDeDestino) || string.IsNullOrWhiteSpace(p.UfDestino))
                throw new Recusa("Cidade de destino inválida.");
            if (p.Preco <= 0)
                throw new Recusa("Preço inválido.");
        }

        OpResponse<object> CadastrarPromocao(string json)
        {
            var req = Ler<CadastrarPromocaoRequest>(json);
            var c = ComoTransportador(req);
            var p = req.NovaPromocao;
            if (p == null)
                throw new Recusa("Promoção inválida.");
            ValidarOferta(p);
            ValidarCidades(p);
            if (p.MoedaPreco != TipoMoeda.Real && p.MoedaPreco != TipoMoeda.Dolar)
                throw new Recusa("Moeda inválida.");
            p.Interesses = new List<Interesse>();
            p.InteresseEscolhido = null;
            Guardar(p, c);
            return Ok(p.IdOferta, "Promoção criada.");
        }

        /// <summary>
        /// O voucher: uma promoção já fechada com a empresa escolhida. O app põe o IdEmpresa em
        /// InteresseEscolhido.Autor.IdUsuario.
        /// </summary>
        OpResponse<object> CadastrarPromocaoFechada(string json)
        {
            var req = Ler<CadastrarPromocaoRequest>(json);
            var c = ComoTransportador(req);
            var p = req.NovaPromocao;
            if (p == null)
                throw new Recusa("Voucher inválido.");
            ValidarCidades(p);
            var idEmpresa = p.InteresseEscolhido == null || p.InteresseEscolhido.Autor == null ? 0 : p.InteresseEscolhido.Autor.IdUsuario;
            var cliente = _contas.Values.FirstOrDefault(x => !x.EhTransportador && x.U.Empresa.IdEmpresa == idEmpresa);
            if (cliente == null)
                throw new Recusa("Empresa não encontrada.");
            if (string.IsNullOrWhiteSpace(p.Titulo))
                p.Titulo = p.CidadeDeOrigem + " - " + p.CidadeDeDestino;
            var interesse = new Interesse { IdInteresse = NovoId(), Autor = Ref(cliente), DataLance = DateTime.Now };
            p.Interesses = new List<Interesse> { interesse };
            p.InteresseEscolhido = null;
            var r = Guardar(p, c);
            Fechar(r, interesse);
            return Ok(VerPromocao(r, c, Visao.Detalhe), "Voucher criado: " + p.VoucherLocalizacao);
        }

        OpResponse<object> ListarPromocoesTransportador(string json)
        {
            var req = Ler<ListarMeusPedidosOperationRequest>(json);
            var c = ComoTransportador(req);
            return Ok(Listar<Promocao>(Promocoes.Where(r => r.O.Autor.IdUsuario == c.Id), c, req));
        }

        OpResponse<object> ListarPromocoesNovas(string json)
        {
            var req = Ler<ListarMeusPedidosOperationRequest>(json);
            var c = ComoEmbarcador(req);
            return Ok(Listar<Promocao>(Promocoes.Where(r => r.O.Status == Status.Aberto && !DeuInteresse(r, c)), c, req));
        }

        OpResponse<object> ListarPromocoesComInteresse(string json)
        {
            var req = Ler<ListarMeusPedidosOperationRequest>(json);
            var c = ComoEmbarcador(req);
            return Ok(Listar<Promocao>(Promocoes.Where(r => DeuInteresse(r, c)), c, req));
        }

        OpResponse<object> BuscarPromocoes(string json)
        {
            var req = Ler<VoucherNomeRequest>(json);
            var c = Autenticar(req);
            var busca = (req.StringBusca ?? "").Trim();
            if (busca.Length < 3)
                throw new Recusa("Informe ao menos 3 caracteres.");
            var visiveis = Promocoes.Where(r => c.EhTransportador ? r.O.Autor.IdUsuario == c.Id : r.O.Status == Status.Aberto || DeuInteresse(r, c));
            return Ok(Listar<Promocao>(visiveis.Where(r => Contem(r.O.Titulo, busca) || IgualSemCaixa(r.O.VoucherLocalizacao, busca)), c,
                                       new ListarMeusPedidosOperationRequest(req.Token)));
        }

        OpResponse<object> DetalhesPromocao(string json)
        {
            var req = Ler<DetalhePromocaoRequest>(json);
            var c = Autenticar(req);
            var r = Achar(req.IdPromocao, false);
            if (r.O.Autor.IdUsuario != c.Id && r.O.Status != Status.Aberto && !DeuInteresse(r, c))
                throw new Recusa("Promoção não encontrada.");
            return Ok(VerPromocao(r, c, Visao.Detalhe));
        }

        OpResponse<object> DarInteressePromocao(string json)
        {
            var req = Ler<DarInteressePromocaoRequest>(json);
            var c = ComoEmbarcador(req);
            var r = Achar(req.IdOferta, false);
            if (r.O.Status != Status.Aberto)
                throw new Recusa("Esta promoção não está mais aberta.");
            if (DeuInteresse(r, c))
                throw new Recusa("Você já demonstrou interesse nesta promoção.");
            var novo = new Interesse { IdInteresse = NovoId(), Autor = Ref(c), DataLance = DateTime.Now };
            r.Pr.Interesses.Add(novo);
            Notificar(r.O.Autor.IdUsuario, TipoAcao.PromocaoNovoInteresse, Resumo(r, novo));
            return Ok(null, "Interesse enviado.");
        }

        OpResponse<object> FecharNegocioPromocao(string json)
        {
            var req = Ler<PromocaoOperationRequest>(json);
            var c = ComoTransportador(req);
            var r = Achar(req.Promocao == null ? 0 : req.Promocao.IdOferta, false);
            if (r.O.Autor.IdUsuario != c.Id)
                throw new Recusa("Só o autor fecha o negócio.");
            if (r.O.Status != Status.Aberto)
                throw new Recusa("Esta promoção não está mais aberta.");
            Fechar(r, InteresseDe(r, req.Promocao.InteresseEscolhido));
            return Ok(null, "Negócio fechado. Voucher: " + r.O.VoucherLocalizacao);
        }

        #endregion
    }
}
