// Part of the stand-in for the app's backend: the data it holds, the route table, sessions and what each account sees.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using Newtonsoft.Json;

namespace br.com.lanraro.fretefacil.servidor
{
    /// <summary>
    /// Recusa de um pedido: vira {Success: false, Message, Code}.
    /// </summary>
    internal class Recusa : Exception
    {
        public TipoResponseCode? Code;

        public Recusa(string mensagem, TipoResponseCode? code = null) : base(mensagem)
        {
            Code = code;
        }
    }

    internal class Conta
    {
        public Transportador U;
        public string SenhaTemporaria;
        public string PushId;
        public List<Notificacao> Notificacoes = new List<Notificacao>();
        public long Id { get { return U.IdUsuario; } }
        public bool EhTransportador { get { return U.TipoConta == TipoConta.Transportador; } }
    }

    /// <summary>
    /// Uma cotação (Pedido) ou promoção guardada. O Status guardado é o do ciclo de vida (Aberto,
    /// NegocioFechado, EmTrajeto, Entregue, CanceladaPreInicio/PosInicio, Expirou); cada conta
    /// recebe o status que as suas telas esperam (StatusVisto).
    /// </summary>
    internal class Registro
    {
        public Oferta O;
        public string SenhaMotorista;
        public bool Avaliada;
        public Pedido P { get { return O as Pedido; } }
        public Promocao Pr { get { return O as Promocao; } }
    }

    internal class Compra
    {
        public string Token, Produto;
        public DateTime Data;
        public long IdUsuario;
    }

    internal enum Visao { Lista, Detalhe, Resumo }

    internal partial class Backend
    {
        const int TamanhoPagina = 20;
        const string ProdutoAssinatura = "ifrete.subscription.assinatura";

        readonly object _lock = new object();
        readonly string _base;
        long _ultimoId;
        readonly Dictionary<long, Conta> _contas = new Dictionary<long, Conta>();
        readonly Dictionary<string, long> _tokens = new Dictionary<string, long>();
        readonly Dictionary<long, Registro> _ofertas = new Dictionary<long, Registro>();
        readonly Dictionary<long, byte[]> _fotos = new Dictionary<long, byte[]>();
        readonly Dictionary<string, Compra> _compras = new Dictionary<string, Compra>();
        readonly List<string> _emailsEnviados = new List<string>();
        readonly List<MLErro> _errosDoApp = new List<MLErro>();
        readonly Dictionary<string, Func<string, OpResponse<object>>> _rotas;

        public Lugares Lugares { get; private set; }

        public Backend(string baseUrl, Lugares lugares)
        {
            _base = baseUrl;
            Lugares = lugares;
            _rotas = new Dictionary<string, Func<string, OpResponse<object>>>
            {
                // Conta e sessão
                { "Login", Login }, { "LoginComToken", LoginComToken }, { "EsqueciSenha", EsqueciSenha },
                { "TrocarSenha", TrocarSenha }, { "CadastrarEmbarcador", CadastrarEmbarcador },
                { "ValidarTransportador", ValidarTransportador }, { "CadastrarTransportador", CadastrarTransportador },
                { "ChecarCNPJServlet", ChecarCNPJ }, { "EditarEmbarcador", EditarEmbarcador },
                { "EditarTransportador", EditarTransportador }, { "TrocarImagemServlet", TrocarImagem },
                { "AvaliarTransportador", AvaliarTransportador }, { "ObterPerfilComComprovante", ObterPerfilComComprovante },
                { "ObterPerfilEmbarcardor", j => ObterPerfil(j, false) }, { "ObterPerfilTransportador", j => ObterPerfil(j, true) },
                { "ListarNotificacoes", ListarNotificacoes }, { "ListarEmpresasPorRazaoSocial", ListarEmpresas },
                { "AtualizarAssinatura", AtualizarAssinatura },
                // Configurações e push
                { "EditarTiposDeFrete", EditarTiposDeFrete }, { "ObterConfiguracaoEmbarcadorServlet", ObterConfiguracao },
                { "ObterConfiguracaoTransportadorServlet", ObterConfiguracao }, { "SalvarConfiguracaoUsuario", SalvarConfiguracao },
                { "EnviarPushIdAndroid", EnviarPushId }, { "EnviarPushIdIos", EnviarPushId },
                // Cotações
                { "CriarPedido", CriarPedido }, { "ListarMeusPedidos", ListarMeusPedidos },
                { "ListarPedidosTransportadorCompativeis", ListarPedidosCompativeis },
                { "ListarPedidosNovosTransportador", ListarPedidosNovos },
                { "ListarPedidosComInteressesTransportador", ListarPedidosComInteresses },
                { "ListarPedidosPorNomeOuVoucherEmbarcador", BuscarPedidos }, { "ListarPedidosPorNomeOuVoucherTransportador", BuscarPedidos },
                { "DetalhesPedidoEmbarcador", DetalhesPedido }, { "DetalhesPedidoTransportador", DetalhesPedido },
                { "ObterPendentesTransportador", ObterPendentes }, { "BuscarVoucherExato", BuscarVoucherExato },
                { "DarInteresseEmPedido", DarInteresseEmPedido }, { "CancelarInteresseEmPedido", CancelarInteresseEmPedido },
                { "FecharNegocio", FecharNegocio }, { "CancelarPedido", j => Cancelar(j, true) }, { "EncerrarPedido", EncerrarPedido },
                // Promoções
                { "CadastrarPromocao", CadastrarPromocao }, { "CadastrarPromocaoFechada", CadastrarPromocaoFechada },
                { "ListarPromocoesTransportador", ListarPromocoesTransportador },
                { "ListarPromocoesNovasEmbarcador", ListarPromocoesNovas },
                { "ListarPromocoesComInteresseEmbarcador", ListarPromocoesComInteresse },
                { "ListarPromocaoPorNomeOuVoucherEmbarcador", BuscarPromocoes }, { "ListarPromocaoPorNomeOuVoucherTransportador", BuscarPromocoes },
                { "DetalhesPromocaoEmbarcador", DetalhesPromocao }, { "DetalhesPromocaoTransportador", DetalhesPromocao },
                { "DarInteressePromocao", DarInteressePromocao }, { "FecharNegocioPromocao", FecharNegocioPromocao },
                { "CancelarPromocao", j => Cancelar(j, false) },
                // Trajetos e motorista
                { "ValidarVoucherMotorista", ValidarVoucherMotorista }, { "RegistrarPosicaoTrajeto", RegistrarPosicaoTrajeto },
                { "EnviarComprovanteDeEntrega", EnviarComprovanteDeEntrega }, { "LiberarTrajeto", LiberarTrajeto },
                { "EditarRotas", EditarRotas }, { "VisualizarTrajetosEmbarcador", VisualizarTrajetos },
                { "VisualizarTrajetosTransportador", VisualizarTrajetos },
                { "ListarTrajetoCompletoEmbarcador", j => TrajetoCompleto(j, true) },
                { "ListarTrajetoCompletoCotacaoTransportador", j => TrajetoCompleto(j, true) },
                { "ListarTrajetoCompletoPromocaoEmbarcador", j => TrajetoCompleto(j, false) },
                { "ListarTrajetoCompletoTransportador", j => TrajetoCompleto(j, false) },
                // Mensagens
                { "ObterResumoOfertaComInteresse", ObterResumo }, { "ObterMensagensAntigas", j => ObterMensagens(j, false) },
                { "ObterMensagensPorHorario", j => ObterMensagens(j, true) }, { "EnviarMensagem", EnviarMensagem },
                // Fora do app: o log de erros (MLUrl.Erro)
                { "erro", ReceberErros },
            };
        }

        public OpResponse<object> Atender(string rota, string json)
        {
            Func<string, OpResponse<object>> rotina;
            if (!_rotas.TryGetValue(rota, out rotina))
                return new OpResponse<object>(false, "Rota desconhecida: " + rota);
            lock (_lock)
            {
                try
                {
                    Varrer();
                    return rotina(json);
                }
                catch (Recusa r)
                {
                    return new OpResponse<object>(false, r.Message) { Code = r.Code };
                }
                catch (JsonException)
                {
                    return new OpResponse<object>(false, "Requisição inválida.");
                }
            }
        }

        public byte[] Foto(string id)
        {
            long n;
            byte[] foto;
            lock (_lock)
                return long.TryParse(id, out n) && _fotos.TryGetValue(n, out foto) ? foto : null;
        }

        #region Ajudantes

        static OpResponse<object> Ok(object dados = null, string mensagem = "")
        {
            return new OpResponse<object>(true, mensagem) { Data = dados };
        }

        static T Ler<T>(string json) where T : class
        {
            var obj = string.IsNullOrWhiteSpace(json) ? null : JsonConvert.DeserializeObject<T>(json);
            if (obj == null)
                throw new Recusa("Requisição inválida.");
            return obj;
        }

        static T Copia<T>(T obj)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));
        }

        static IList<T> Pagina<T>(IEnumerable<T> itens, int indice)
        {
            return itens.Skip(Math.Max(0, indice) * TamanhoPagina).Take(TamanhoPagina).ToList();
        }

        long NovoId()
        {
            return ++_ultimoId;
        }

        static string Sha1(string texto)
        {
            return Convert.ToHexString(SHA1.HashData(Encoding.ASCII.GetBytes(texto))).ToLowerInvariant();
        }

        static bool IgualSemCaixa(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        static bool Contem(string texto, string busca)
        {
            return Lugares.Normalizar(texto).Contains(Lugares.Normalizar(busca));
        }

        string GuardarFoto(int[] foto)
        {
            if (foto == null || foto.Length == 0 || foto.Any(b => b < 0 || b > 255))
                throw new Recusa("Foto obrigatória.");
            var id = NovoId();
            _fotos[id] = foto.Select(b => (byte)b).ToArray();
            return _base + "fotos/" + id + ".jpg";
        }

        string NovoVoucher()
        {
            const string letras = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            string v;
            do
                v = new string(Enumerable.Range(0, 5).Select(_ => letras[RandomNumberGenerator.GetInt32(letras.Length)]).ToArray());
            while (_ofertas.Values.Any(r => r.O.VoucherLocalizacao == v));
            return v;
        }

        #endregion

        #region Sessão

        string NovoToken(Conta c)
        {
            var token = Guid.NewGuid().ToString();
            _tokens[token] = c.Id;
            return token;
        }

        /// <summary>
        /// O dono do token. Um transportador com o teste e a assinatura vencidos recebe
        /// Code = ContaExpirada, pela mesma regra do app (LoginAct), exceto nas rotas com pago=false.
        /// </summary>
        Conta Autenticar(OperationRequest req, bool pago = true)
        {
            long id;
            if (string.IsNullOrEmpty(req.Token) || !_tokens.TryGetValue(req.Token, out id))
                throw new Recusa("Sessão inválida. Entre novamente.", TipoResponseCode.TokenInvalido);
            var c = _contas[id];
            if (pago && Expirada(c))
                throw new Recusa("Conta expirada", TipoResponseCode.ContaExpirada);
            return c;
        }

        Conta ComoEmbarcador(OperationRequest req)
        {
            var c = Autenticar(req);
            if (c.EhTransportador)
                throw new Recusa("Apenas embarcadores podem fazer isso.");
            return c;
        }

        Conta ComoTransportador(OperationRequest req)
        {
            var c = Autenticar(req);
            if (!c.EhTransportador)
                throw new Recusa("Apenas transportadores podem fazer isso.");
            return c;
        }

        static bool Expirada(Conta c)
        {
            if (!c.EhTransportador)
                return false;
            if (c.U.ExpiracaoPremium == DateTime.MinValue)
                return c.U.DataAssinaturaTeste.AddMonths(1) < DateTime.Now;
            return c.U.ExpiracaoPremium < DateTime.Now;
        }

        #endregion

        #region Ofertas: partes, vencimento e notificações

        static Usuario Ref(Conta c)
        {
            return new Usuario { IdUsuario = c.Id, TipoConta = c.U.TipoConta };
        }

        static IEnumerable<Interesse> Interesses(Registro r)
        {
            return r.P != null ? r.P.Interesses.Cast<Interesse>() : r.Pr.Interesses;
        }

        static Interesse Escolhido(Registro r)
        {
            return r.P != null ? r.P.InteresseEscolhido : r.Pr.InteresseEscolhido;
        }

        static long IdEscolhido(Registro r)
        {
            var e = Escolhido(r);
            return e == null ? 0 : e.Autor.IdUsuario;
        }

        /// <summary>
        /// O lado do embarcador: o autor da cotação, ou quem a promoção escolheu; o do
        /// transportador é o outro.
        /// </summary>
        static long LadoEmbarcador(Registro r)
        {
            return r.P != null ? r.O.Autor.IdUsuario : IdEscolhido(r);
        }

        static long LadoTransportador(Registro r)
        {
            return r.P != null ? IdEscolhido(r) : r.O.Autor.IdUsuario;
        }

        static bool Fechada(Registro r)
        {
            return r.O.Status == Status.NegocioFechado || r.O.Status == Status.EmTrajeto || r.O.Status == Status.Entregue;
        }

        static void MudarStatus(Registro r, Status novo)
        {
            r.O.Status = novo;
            r.O.DataAlteracaoStatus = DateTime.Now;
            r.O.Historico.Add(new HistoricoStatus { HoraNovoStatus = r.O.DataAlteracaoStatus, NovoStatus = novo });
        }

        /// <summary>
        /// Ofertas abertas cuja data de expiração passou ficam Expirou, e o autor é avisado.
        /// </summary>
        void Varrer()
        {
            foreach (var r in _ofertas.Values.Where(r => r.O.Status == Status.Aberto && r.O.DataExpiracao < DateTime.Now).ToList())
            {
                MudarStatus(r, Status.Expirou);
                Notificar(r.O.Autor.IdUsuario, r.P != null ? TipoAcao.CotacaoExpirado : TipoAcao.PromocaoExpirado, Resumo(r));
            }
        }

        void Notificar(long idUsuario, TipoAcao acao, Oferta dados)
        {
            Conta c;
            if (idUsuario == 0 || !_contas.TryGetValue(idUsuario, out c))
                return;
            c.Notificacoes.Add(new Notificacao
            {
                Horario = DateTime.Now,
                Acao = acao,
                DataJson = JsonConvert.SerializeObject(dados),
                Lida = false
            });
        }

        /// <summary>
        /// O DataJson das notificações (NotificacoesAct): IdOferta e Titulo, o interesse da conversa
        /// em Interesses[0] e o autor do interesse escolhido.
        /// </summary>
        static Oferta Resumo(Registro r, Interesse interesse = null)
        {
            var e = Escolhido(r);
            if (r.P != null)
            {
                var p = new Pedido { IdOferta = r.O.IdOferta, Titulo = r.O.Titulo };
                if (interesse != null)
                    p.Interesses.Add(new InteresseEmPedido { IdInteresse = interesse.IdInteresse });
                if (e != null)
                    p.InteresseEscolhido = new InteresseEmPedido { IdInteresse = e.IdInteresse, Autor = new Usuario { IdUsuario = e.Autor.IdUsuario } };
                return p;
            }
            var pr = new Promocao { IdOferta = r.O.IdOferta, Titulo = r.O.Titulo };
            if (interesse != null)
                pr.Interesses.Add(new Interesse { IdInteresse = interesse.IdInteresse });
            if (e != null)
                pr.InteresseEscolhido = new Interesse { IdInteresse = e.IdInteresse, Autor = new Usuario { IdUsuario = e.Autor.IdUsuario } };
            return pr;
        }

        Registro Achar(long idOferta, bool? pedido = null)
        {
            Registro r;
            if (!_ofertas.TryGetValue(idOferta, out r) || (pedido == true && r.P == null) || (pedido == false && r.Pr == null))
                throw new Recusa(pedido == false ? "Promoção não encontrada." : "Cotação não encontrada.");
            return r;
        }

        Registro AcharPorInteresse(long idInteresse, out Interesse interesse)
        {
            foreach (var r in _ofertas.Values)
            {
                interesse = Interesses(r).FirstOrDefault(i => i.IdInteresse == idInteresse);
                if (interesse != null)
                    return r;
            }
            throw new Recusa("Interesse não encontrado.");
        }

        #endregion

        #region O que cada conta vê

        /// <summary>
        /// Perfil sem a senha; as datas do plano e as preferências só para a própria conta.
        /// </summary>
        Transportador Publico(long id, bool proprio = false)
        {
            var u = Copia(_contas[id].U);
            u.Senha = null;
            if (!proprio)
            {
                u.Configuracao = null;
                u.ExpiracaoPremium = default(DateTime);
                u.DataAssinaturaTeste = default(DateTime);
            }
            if (u.Empresa.URLLogoTipo == null)
                u.Empresa.URLLogoTipo = string.Empty;
            return u;
        }

        /// <summary>
        /// O status que as telas de cada conta esperam (ListarCotacoesAct, DetalheCotacaoAct,
        /// DetalheOferta, ListarPromocoesAct, MensagensAct), a partir do status do ciclo de vida.
        /// </summary>
        Status StatusVisto(Registro r, Conta quem, Visao visao)
        {
            var s = r.O.Status;
            bool dono = r.O.Autor.IdUsuario == quem.Id;
            bool minha = dono || IdEscolhido(r) == quem.Id;
            if (s == Status.Aberto && visao == Visao.Resumo)
                return Status.EmAberto;
            if (s == Status.CanceladaPreInicio || s == Status.CanceladaPosInicio)
                return dono ? Status.CanceladoDono : Status.Cancelado;
            if (s == Status.Expirou)
                return Status.Expirado;
            if (r.P != null)
            {
                if (s == Status.Aberto)
                    return visao == Visao.Lista || dono ? Status.Aberto : Status.COTACAO;
                if (!minha)
                    return Status.EscolhidoOutro;
                if (visao == Visao.Lista)
                    return s == Status.NegocioFechado ? Status.EMBARCADOR_ACEITOU : s == Status.EmTrajeto ? Status.TRANSITO
                        : r.Avaliada ? Status.NAO_DISPUTADO : Status.Entregue;
                return s == Status.NegocioFechado ? Status.CONFIRMADO : s == Status.EmTrajeto ? Status.EM_TRANSPORTE : Status.Entregue;
            }
            if (visao != Visao.Lista)
                return s == Status.Aberto ? Status.Aberto : !minha ? Status.EscolhidoOutro : s == Status.Entregue ? Status.Fechado : Status.Concluido;
            if (s == Status.Aberto)
            {
                if (dono)
                    return r.Pr.Interesses.Any() ? Status.Aguardando : Status.Ativo;
                return r.Pr.Interesses.Any(i => i.Autor.IdUsuario == quem.Id) ? Status.Pendente : Status.Ativo;
            }
            if (!minha)
                return Status.Reprovado;
            return s == Status.Entregue ? Status.Encerrado : Status.Suspenso;
        }

        static string Situacao(Registro r, Conta quem)
        {
            switch (r.O.Status)
            {
                case Status.Aberto: return "Em aberto";
                case Status.Expirou: return "Expirou";
                case Status.CanceladaPreInicio:
                case Status.CanceladaPosInicio: return "Cancelada: " + r.O.MotivoCancelamento;
            }
            if (r.O.Autor.IdUsuario != quem.Id && IdEscolhido(r) != quem.Id)
                return "Fechado com outro";
            return r.O.Status == Status.NegocioFechado ? "Negócio fechado" : r.O.Status == Status.EmTrajeto ? "Em trajeto" : "Entregue";
        }

        static List<InteresseEmPedido> Ranking(Pedido p)
        {
            return p.Interesses.OrderBy(i => i.Preco).ThenBy(i => i.DataLance).ToList();
        }

        T VerInteresse<T>(T i) where T : Interesse
        {
            var v = Copia(i);
            v.Autor = Publico(i.Autor.IdUsuario);
            v.Mensagens = new List<Mensagem>();
            v.QtdMensagens = i.Mensagens.Count;
            return v;
        }

        /// <summary>
        /// O autor vê todos os lances, por ranking; um transportador só o seu (Interesses[0]).
        /// Voucher só para as partes do negócio; a senha do motorista só para o transportador
        /// escolhido; as posições só depois de liberadas para o embarcador.
        /// </summary>
        Pedido VerPedido(Registro r, Conta quem, Visao visao)
        {
            var p = Copia(r.P);
            bool dono = p.Autor.IdUsuario == quem.Id;
            bool escolhido = IdEscolhido(r) == quem.Id;
            p.Autor = Publico(p.Autor.IdUsuario);
            var ranking = Ranking(r.P);
            p.Interesses = ranking.Where(i => dono || i.Autor.IdUsuario == quem.Id).Select(i =>
            {
                var v = VerInteresse(i);
                v.Ranking = ranking.IndexOf(i) + 1;
                return v;
            }).ToList();
            p.DeiInteresse = ranking.Any(i => i.Autor.IdUsuario == quem.Id);
            if (r.P.InteresseEscolhido != null)
                p.InteresseEscolhido = VerInteresse(r.P.InteresseEscolhido);
            p.Status = StatusVisto(r, quem, visao);
            if (!dono && !escolhido)
                p.VoucherLocalizacao = null;
            p.SenhaVoucherLocalizacao = escolhido ? r.SenhaMotorista : null;
            if (!escolhido && !(dono && p.TrajetoLiberado))
                p.Trajeto.Posicoes = new List<PosicaoMapa>();
            return p;
        }

        Promocao VerPromocao(Registro r, Conta quem, Visao visao)
        {
            var p = Copia(r.Pr);
            bool dono = p.Autor.IdUsuario == quem.Id;
            bool escolhido = IdEscolhido(r) == quem.Id;
            p.Autor = Publico(p.Autor.IdUsuario);
            p.Interesses = r.Pr.Interesses.Where(i => dono || i.Autor.IdUsuario == quem.Id).Select(VerInteresse).ToList();
            p.DeiInteresse = r.Pr.Interesses.Any(i => i.Autor.IdUsuario == quem.Id);
            if (r.Pr.InteresseEscolhido != null)
                p.InteresseEscolhido = VerInteresse(r.Pr.InteresseEscolhido);
            p.Status = StatusVisto(r, quem, visao);
            if (!dono && !escolhido)
                p.VoucherLocalizacao = null;
            p.SenhaVoucherLocalizacao = dono ? r.SenhaMotorista : null;
            if (!dono && !escolhido)
                p.Trajeto.Posicoes = new List<PosicaoMapa>();
            return p;
        }

        Oferta Ver(Registro r, Conta quem, Visao visao)
        {
            return r.P != null ? (Oferta)VerPedido(r, quem, visao) : VerPromocao(r, quem, visao);
        }

        /// <summary>
        /// Filtra pelos status pedidos (os da lista, como a tela os vê) e pagina, mais novas antes.
        /// </summary>
        IList<T> Listar<T>(IEnumerable<Registro> registros, Conta quem, ListarMeusPedidosOperationRequest req) where T : Oferta
        {
            var aceitos = req.StatusAceito ?? new List<int>();
            var itens = registros
                .Where(r => aceitos.Count == 0 || aceitos.Contains((int)StatusVisto(r, quem, Visao.Lista)))
                .OrderByDescending(r => r.O.DataCriacao)
                .Select(r => (T)Ver(r, quem, Visao.Lista));
            return Pagina(itens, req.IndicePagina);
        }

        #endregion
    }
}
