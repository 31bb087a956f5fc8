// Part of the stand-in for the app's backend: accounts, sessions, profiles, reviews, notifications, settings and subscriptions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using Newtonsoft.Json.Linq;

namespace br.com.lanraro.fretefacil.servidor
{
    internal partial class Backend
    {
        #region Sessão

        OpResponse<object> Login(string json)
        {
            var req = Ler<LoginOperationRequest>(json);
            var c = _contas.Values.FirstOrDefault(x => IgualSemCaixa(x.U.Email, (req.Email ?? "").Trim()));
            if (c == null || string.IsNullOrEmpty(req.Senha))
                throw new Recusa("E-mail ou senha inválidos.");
            if (!IgualSemCaixa(c.U.Senha, req.Senha))
            {
                // A senha temporária de EsqueciSenha vale uma vez e passa a ser a senha.
                if (c.SenhaTemporaria == null || !IgualSemCaixa(c.SenhaTemporaria, req.Senha))
                    throw new Recusa("E-mail ou senha inválidos.");
                c.U.Senha = c.SenhaTemporaria;
            }
            c.SenhaTemporaria = null;
            return Ok(RespostaLogin(c, NovoToken(c)));
        }

        OpResponse<object> LoginComToken(string json)
        {
            var req = Ler<OperationRequest>(json);
            var c = Autenticar(req, pago: false);
            return Ok(RespostaLogin(c, req.Token));
        }

        LoginResponse RespostaLogin(Conta c, string token)
        {
            var minhas = _ofertas.Values.Where(r => LadoEmbarcador(r) == c.Id || LadoTransportador(r) == c.Id
                                                    || Interesses(r).Any(i => i.Autor.IdUsuario == c.Id)).ToList();
            return new LoginResponse
            {
                Usuario = Publico(c.Id, proprio: true),
                Token = token,
                PossuiNotificacoesNaoLidas = c.Notificacoes.Any(n => !n.Lida),
                ResumoDeAtividades = new ResumoAtividades
                {
                    QtdPedidosAbertos = minhas.Count(r => r.P != null && r.O.Status == Status.Aberto),
                    QtdPromocoesAbertas = minhas.Count(r => r.Pr != null && r.O.Status == Status.Aberto),
                    QtdTrajetosEmAndamento = minhas.Count(r => r.O.Status == Status.EmTrajeto)
                }
            };
        }

        /// <summary>
        /// Não há e-mail aqui: a mensagem vai para a caixa de saída do servidor e para o console.
        /// </summary>
        void EnviarEmail(Conta para, string assunto, string texto)
        {
            var email = "Para: " + para.U.Email + " | " + assunto + " | " + texto;
            _emailsEnviados.Add(email);
            Console.WriteLine(email);
        }

        public string[] EmailsEnviados()
        {
            lock (_lock)
                return _emailsEnviados.ToArray();
        }

        /// <summary>
        /// A senha temporária vai por e-mail. A senha antiga continua valendo até uma das duas ser usada.
        /// </summary>
        OpResponse<object> EsqueciSenha(string json)
        {
            var req = Ler<EsqueciSenhaOperationRequest>(json);
            var c = _contas.Values.FirstOrDefault(x => IgualSemCaixa(x.U.Email, (req.Email ?? "").Trim()));
            if (c == null)
                throw new Recusa("E-mail não cadastrado.");
            var temporaria = Guid.NewGuid().ToString("N").Substring(0, 8);
            c.SenhaTemporaria = Sha1(temporaria);
            EnviarEmail(c, "Recuperação de senha do iFrete", "Senha temporária: " + temporaria);
            return Ok(null, "Foi encaminhado para o e-mail o processo de recuperar a senha.");
        }

        OpResponse<object> TrocarSenha(string json)
        {
            var req = Ler<TrocarSenhaOperationRequest>(json);
            var c = Autenticar(req, pago: false);
            if (!IgualSemCaixa(c.U.Senha, req.SenhaAntiga))
                throw new Recusa("A senha atual não confere.");
            if (!EhSha1(req.SenhaNova))
                throw new Recusa("Senha inválida.");
            c.U.Senha = req.SenhaNova;
            foreach (var t in _tokens.Where(t => t.Value == c.Id).Select(t => t.Key).ToList())
                _tokens.Remove(t);
            return Ok(NovoToken(c), "Senha alterada.");
        }

        OpResponse<object> EnviarPushId(string json)
        {
            var req = Ler<EnviarPushIDRequest>(json);
            var c = Autenticar(req, pago: false);
            if (req.IdPush == "")
            {
                // O app manda "" ao sair: a sessão termina.
                c.PushId = null;
                _tokens.Remove(req.Token);
                return Ok(null, "Sessão encerrada.");
            }
            if (req.IdPush != null)
                c.PushId = req.IdPush;
            return Ok();
        }

        public string PushId(string email)
        {
            lock (_lock)
                return _contas.Values.Where(x => IgualSemCaixa(x.U.Email, email)).Select(x => x.PushId).FirstOrDefault();
        }

        #endregion

        #region Cadastro e perfil

        static bool EhSha1(string s)
        {
            return s != null && Regex.IsMatch(s, "^[0-9a-fA-F]{40}$");
        }

        bool EmailEmUso(string email, long excetoId)
        {
            return _contas.Values.Any(c => c.Id != excetoId && IgualSemCaixa(c.U.Email, email.Trim()));
        }

        static Configuracao ConfiguracaoPadrao()
        {
            var config = new Configuracao();
            foreach (var p in typeof(Configuracao).GetProperties().Where(p => p.PropertyType == typeof(bool)))
                p.SetValue(config, true);
            return config;
        }

        void ValidarCadastro(Usuario u, long id)
        {
            if (u == null || u.Empresa == null)
                throw new Recusa("Cadastro incompleto.");
            if (string.IsNullOrWhiteSpace(u.Email) || !Regex.IsMatch(u.Email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                throw new Recusa("E-mail inválido.");
            if (EmailEmUso(u.Email, id))
                throw new Recusa("Este e-mail já está cadastrado.");
            if (string.IsNullOrWhiteSpace(u.PrimeiroNome) || string.IsNullOrWhiteSpace(u.UltimoNome))
                throw new Recusa("Nome inválido.");
            if (string.IsNullOrWhiteSpace(u.Empresa.NomeFantasia))
                throw new Recusa("Nome fantasia inválido.");
        }

        void ConferirTransportador(Transportador t, long id)
        {
            ValidarCadastro(t, id);
            if (string.IsNullOrWhiteSpace(t.Empresa.RazaoSocial) || string.IsNullOrWhiteSpace(t.Empresa.CNPJ))
                throw new Recusa("Dados da empresa incompletos.");
            if (string.IsNullOrWhiteSpace(t.ANTT))
                throw new Recusa("ANTT inválido.");
            if (_contas.Values.Any(c => c.Id != id && IgualSemCaixa(c.U.ANTT, t.ANTT.Trim())))
                throw new Recusa("Este ANTT já está cadastrado.");
        }

        Conta NovaConta(Usuario u, int[] foto, TipoConta tipo)
        {
            if (string.IsNullOrWhiteSpace(u.Empresa.RazaoSocial) || string.IsNullOrWhiteSpace(u.Empresa.CNPJ))
                throw new Recusa("Dados da empresa incompletos.");
            if (!EhSha1(u.Senha))
                throw new Recusa("Senha inválida.");
            var logo = GuardarFoto(foto);
            var c = new Conta
            {
                U = new Transportador
                {
                    IdUsuario = NovoId(), TipoConta = tipo, Senha = u.Senha, Email = u.Email.Trim(),
                    PrimeiroNome = u.PrimeiroNome.Trim(), UltimoNome = u.UltimoNome.Trim(), DDD = u.DDD, Telefone = u.Telefone,
                    Configuracao = ConfiguracaoPadrao(), ExpiracaoPremium = DateTime.MinValue,
                    Empresa = new Empresa
                    {
                        IdEmpresa = NovoId(), URLLogoTipo = logo, CNPJ = u.Empresa.CNPJ, RazaoSocial = u.Empresa.RazaoSocial,
                        NomeFantasia = u.Empresa.NomeFantasia, DDD = u.Empresa.DDD, Telefone = u.Empresa.Telefone
                    }
                }
            };
            _contas[c.Id] = c;
            return c;
        }

        OpResponse<object> CadastrarEmbarcador(string json)
        {
            var req = Ler<CadastrarEmbRequest>(json);
            ValidarCadastro(req.Usuario, 0);
            var c = NovaConta(req.Usuario, req.Foto, TipoConta.Embarcador);
            return Ok(RespostaLogin(c, NovoToken(c)), "Cadastro realizado com sucesso!");
        }

        /// <summary>
        /// Primeiro passo do cadastro do transportador: confere, não guarda (a senha vem em claro).
        /// </summary>
        OpResponse<object> ValidarTransportador(string json)
        {
            var req = Ler<ValidarTransportadorRequest>(json);
            ConferirTransportador(req.Transportador, 0);
            if (string.IsNullOrEmpty(req.Transportador.Senha) || req.Transportador.Senha.Length < 6)
                throw new Recusa("A senha precisa ter no mínimo 6 caracteres.");
            return Ok();
        }

        /// <summary>
        /// O transportador entra já ativo; o teste de um mês começa agora (DataAssinaturaTeste) e
        /// ExpiracaoPremium fica DateTime.MinValue até uma compra.
        /// </summary>
        OpResponse<object> CadastrarTransportador(string json)
        {
            var req = Ler<CadastrarTransRequest>(json);
            var t = req.Usuario;
            ConferirTransportador(t, 0);
            if (string.IsNullOrWhiteSpace(t.HistoriaEmpresa))
                throw new Recusa("História de empresa não pode ser vazio.");
            var rotas = Rotas(t.RotasFavoritas);
            var c = NovaConta(t, req.Foto, TipoConta.Transportador);
            c.U.ANTT = t.ANTT.Trim();
            c.U.HistoriaEmpresa = t.HistoriaEmpresa;
            c.U.RotasFavoritas = rotas;
            c.U.FreteFavoritas = (t.FreteFavoritas ?? new List<TipoFrete>()).Distinct().ToList();
            c.U.DataAssinaturaTeste = DateTime.Now;
            return Ok(RespostaLogin(c, NovoToken(c)), "Cadastro realizado com sucesso!");
        }

        static List<Rota> Rotas(IList<Rota> rotas)
        {
            var lista = new List<Rota>();
            foreach (var r in rotas ?? new List<Rota>())
            {
                if (r == null || r.Origem == null || r.Destino == null || string.IsNullOrWhiteSpace(r.Origem.SiglaEstado) || string.IsNullOrWhiteSpace(r.Destino.SiglaEstado))
                    throw new Recusa("Rota inválida.");
                if (!lista.Any(x => IgualSemCaixa(x.Origem.SiglaEstado, r.Origem.SiglaEstado) && IgualSemCaixa(x.Destino.SiglaEstado, r.Destino.SiglaEstado)))
                    lista.Add(r);
            }
            return lista;
        }

        OpResponse<object> ChecarCNPJ(string json)
        {
            var req = Ler<CNPJRequest>(json);
            var digitos = new string((req.CNPJ ?? "").Where(char.IsDigit).ToArray());
            if (digitos.Length != 14)
                throw new Recusa("CNPJ inválido.");
            if (_contas.Values.Any(c => new string((c.U.Empresa.CNPJ ?? "").Where(char.IsDigit).ToArray()) == digitos))
                throw new Recusa("CNPJ já cadastrado.");
            return Ok();
        }

        /// <summary>
        /// Só os campos que a tela edita; identidade, plano e avaliações ficam os do servidor.
        /// Responde com o token da sessão, que continua valendo.
        /// </summary>
        OpResponse<object> Editar(OperationRequest req, Usuario novo, int[] foto, bool transportador)
        {
            var c = Autenticar(req, pago: false);
            if (c.EhTransportador != transportador)
                throw new Recusa("Tipo de conta errado.");
            ValidarCadastro(novo, c.Id);
            c.U.PrimeiroNome = novo.PrimeiroNome.Trim();
            c.U.UltimoNome = novo.UltimoNome.Trim();
            c.U.Email = novo.Email.Trim();
            c.U.DDD = novo.DDD;
            c.U.Telefone = novo.Telefone;
            c.U.Empresa.NomeFantasia = novo.Empresa.NomeFantasia;
            c.U.Empresa.DDD = novo.Empresa.DDD;
            c.U.Empresa.Telefone = novo.Empresa.Telefone;
            if (transportador)
            {
                var historia = ((Transportador)novo).HistoriaEmpresa;
                if (string.IsNullOrWhiteSpace(historia))
                    throw new Recusa("História de empresa não pode ser vazio.");
                c.U.HistoriaEmpresa = historia;
            }
            if (foto != null)
                c.U.Empresa.URLLogoTipo = GuardarFoto(foto);
            return Ok(req.Token, "Perfil alterado.");
        }

        OpResponse<object> EditarEmbarcador(string json)
        {
            var req = Ler<EditarEmbarcadorRequest>(json);
            return Editar(req, req.Embarcador, req.Foto, false);
        }

        OpResponse<object> EditarTransportador(string json)
        {
            var req = Ler<EditarTransportadorRequest>(json);
            return Editar(req, req.Transportador, req.Foto, true);
        }

        OpResponse<object> TrocarImagem(string json)
        {
            var req = Ler<EditarFotoRequest>(json);
            var c = Autenticar(req, pago: false);
            c.U.Empresa.URLLogoTipo = GuardarFoto(req.Foto);
            return Ok(null, "Imagem alterada.");
        }

        bool JaFizNegocio(long a, long b)
        {
            return _ofertas.Values.Any(r => Fechada(r) && ((LadoEmbarcador(r) == a && LadoTransportador(r) == b)
                                                           || (LadoEmbarcador(r) == b && LadoTransportador(r) == a)));
        }

        OpResponse<object> ObterPerfil(string json, bool transportador)
        {
            var req = Ler<ObterPerfilOperationRequest>(json);
            var c = Autenticar(req, pago: false);
            Conta outro;
            if (!_contas.TryGetValue(req.IdUsuario, out outro) || (transportador && !outro.EhTransportador))
                throw new Recusa("Usuário não encontrado.");
            var u = Publico(outro.Id, proprio: outro.Id == c.Id);
            u.JaFizNegocio = JaFizNegocio(c.Id, outro.Id);
            return Ok(u);
        }

        /// <summary>
        /// Para o embarcador avaliar: a oferta entregue com o comprovante e o transportador escolhido.
        /// </summary>
        OpResponse<object> ObterPerfilComComprovante(string json)
        {
            var req = Ler<DarInteressePromocaoRequest>(json);
            var c = Autenticar(req);
            var r = Achar(req.IdOferta);
            if (LadoEmbarcador(r) != c.Id || LadoTransportador(r) == 0)
                throw new Recusa("Oferta não encontrada.");
            return Ok(new OfertaETransportador { Oferta = Ver(r, c, Visao.Detalhe), Transportador = Publico(LadoTransportador(r)) });
        }

        OpResponse<object> AvaliarTransportador(string json)
        {
            var req = Ler<ReviewOperationRequest>(json);
            var c = Autenticar(req);
            var r = Achar(req.IdOferta);
            if (LadoEmbarcador(r) != c.Id)
                throw new Recusa("Só o embarcador desta oferta pode avaliar.");
            if (r.O.Status != Status.Entregue)
                throw new Recusa("A avaliação é feita depois da entrega.");
            if (r.Avaliada)
                throw new Recusa("Esta oferta já foi avaliada.");
            if (req.Nota < 1 || req.Nota > 5)
                throw new Recusa("Nota inválida.");
            var t = _contas[LadoTransportador(r)];
            t.U.ReviewsRecebidas.Add(new Review { Texto = req.Texto, Nota = req.Nota, TituloCotacao = r.O.Titulo });
            t.U.AvaliacaoMedia = t.U.ReviewsRecebidas.Average(x => x.Nota);
            r.Avaliada = true;
            Notificar(t.Id, TipoAcao.RecebeuAvaliacao, Resumo(r));
            return Ok(null, "Avaliação enviada.");
        }

        /// <summary>
        /// Mais novas antes; depois de listadas ficam lidas (a lista devolvida mostra como estavam).
        /// </summary>
        OpResponse<object> ListarNotificacoes(string json)
        {
            var c = Autenticar(Ler<OperationRequest>(json));
            var lista = c.Notificacoes.OrderByDescending(n => n.Horario).Select(Copia).ToList();
            foreach (var n in c.Notificacoes)
                n.Lida = true;
            return Ok(lista);
        }

        OpResponse<object> ListarEmpresas(string json)
        {
            var req = Ler<VoucherNomeRequest>(json);
            Autenticar(req);
            if (string.IsNullOrWhiteSpace(req.StringBusca))
                throw new Recusa("Informe o nome da empresa.");
            var empresas = _contas.Values
                .Where(c => !c.EhTransportador && (Contem(c.U.Empresa.RazaoSocial, req.StringBusca) || Contem(c.U.Empresa.NomeFantasia, req.StringBusca)))
                .Select(c => Copia(c.U.Empresa)).ToList();
            return Ok(empresas);
        }

        #endregion

        #region Configurações

        OpResponse<object> ObterConfiguracao(string json)
        {
            var c = Autenticar(Ler<OperationRequest>(json), pago: false);
            return Ok(new ConfiguracaoResponse
            {
                Config = c.U.Configuracao,
                Rotas = c.U.RotasFavoritas ?? new List<Rota>(),
                Fretes = c.U.FreteFavoritas ?? new List<TipoFrete>()
            });
        }

        OpResponse<object> SalvarConfiguracao(string json)
        {
            var req = Ler<ConfiguracaoOperationRequest>(json);
            var c = Autenticar(req, pago: false);
            if (req.NovaConfiguracao == null)
                throw new Recusa("Configuração inválida.");
            c.U.Configuracao = req.NovaConfiguracao;
            return Ok(null, "Configurações salvas.");
        }

        OpResponse<object> EditarTiposDeFrete(string json)
        {
            var req = Ler<EditarFretesRequest>(json);
            var c = ComoTransportador(req);
            c.U.FreteFavoritas = (req.Fretes ?? new List<TipoFrete>()).Distinct().ToList();
            return Ok();
        }

        OpResponse<object> EditarRotas(string json)
        {
            var req = Ler<EditarRotasRequest>(json);
            var c = ComoTransportador(req);
            c.U.RotasFavoritas = Rotas(req.Rotas);
            return Ok();
        }

        #endregion

        #region Assinatura e a loja do stand-in

        /// <summary>
        /// Só um comprovante que a loja conhece (RegistrarCompra: o token de uma compra do produto
        /// de assinatura), vindo do Android/Google, estende o plano: até um mês depois da compra.
        /// O mesmo comprovante pode voltar (é idempotente), mas não serve a outra conta.
        /// </summary>
        OpResponse<object> AtualizarAssinatura(string json)
        {
            var req = Ler<AtualizarAssinaturaRequest>(json);
            var c = Autenticar(req, pago: false);
            if (!c.EhTransportador)
                throw new Recusa("Apenas transportadores têm assinatura.");
            if (req.TipoOrigem != TipoPagamento.Android && req.TipoOrigem != TipoPagamento.Google)
                throw new Recusa("Origem de pagamento não aceita.");
            Compra compra;
            if (string.IsNullOrWhiteSpace(req.Comprovante) || !_compras.TryGetValue(req.Comprovante, out compra) || compra.Produto != ProdutoAssinatura)
                throw new Recusa("Compra não confirmada pela loja.");
            if (compra.IdUsuario != 0 && compra.IdUsuario != c.Id)
                throw new Recusa("Este comprovante já foi usado por outra conta.");
            compra.IdUsuario = c.Id;
            var validade = compra.Data.AddMonths(1);
            if (c.U.ExpiracaoPremium < validade)
                c.U.ExpiracaoPremium = validade;
            return Ok(c.U.ExpiracaoPremium, "Assinatura atualizada.");
        }

        public void RegistrarCompra(string purchaseToken, string productId)
        {
            lock (_lock)
            {
                if (string.IsNullOrWhiteSpace(purchaseToken) || _compras.ContainsKey(purchaseToken))
                    return;
                _compras[purchaseToken] = new Compra { Token = purchaseToken, Produto = productId, Data = DateTime.Now };
            }
        }

        public void DatarTeste(string email, DateTime inicio)
        {
            lock (_lock)
                _contas.Values.First(c => c.EhTransportador && IgualSemCaixa(c.U.Email, email)).U.DataAssinaturaTeste = inicio;
        }

        OpResponse<object> ReceberErros(string json)
        {
            var req = Ler<SendErroRequest>(json);
            _errosDoApp.AddRange(req.Erros ?? new List<MLErro>());
            return Ok();
        }

        #endregion
    }
}
