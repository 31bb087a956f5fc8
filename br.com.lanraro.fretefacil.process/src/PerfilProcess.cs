/*
 * Manages the user's account against a remote service. This covers login by email and password or
 * by a saved token, password reset and change, sign-up and profile edits for two user types,
 * subscription receipts, reviews, profile lookups, notifications and a company-name search. Public
 * operations first run local checks; the private Validar* methods throw ArgumentException, and the
 * caller turns that into a failed OpResponse. Otherwise they post through
 * ProcessServices.RequestManager and replace a null reply with the no-connection message.
 * Successful logins, sign-ups, edits and password changes store the returned token in
 * DaoServices.Login and ProcessServices.Token, and most of them set UsuarioLogado, which several
 * methods read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.dao;
using br.com.lanraro.commons;
using br.com.lanraro.commons.model;

namespace br.com.lanraro.fretefacil.process
{
	/// <summary>
	/// Only code in the same assembly can create it, through the internal constructor; each
	/// instance holds its own logged-in user and its own search cache.
	/// </summary>
	public class PerfilProcess
	{
		internal PerfilProcess()
		{
			// Created once and never replaced, so the same object can serve as the lock target for
			// every cache access.
			_mapCacheRazaoSocial = new Dictionary<string, OpResponse<IList<Empresa>>>();
		}

		/// <summary>
		/// Null until one of the login or sign-up methods succeeds, and null again after Logout;
		/// methods that read its Email or IdUsuario need it set.
		/// </summary>
		public Transportador UsuarioLogado { get; private set; }

		/// <summary>
		/// Clears the company-name cache under its lock, then asks the quote and promotion services
		/// to clear their search caches too.
		/// </summary>
		public void ZerarCache()
		{
			lock(_mapCacheRazaoSocial)
				_mapCacheRazaoSocial.Clear();

			ProcessServices.Cotacao.ZerarCacheBusca();
			ProcessServices.Promocao.ZerarCacheBusca();
		}

		/// <summary>
		/// Treats a blank stored token as "never logged in"; Logout stores an empty string, so
		/// after it this overload returns the not-logged-in message without any request.
		/// </summary>
		public OpResponse<LoginResponse> Login()
		{
			OpResponse<LoginResponse> resposta = null;

			var token = DaoServices.Login.CarregarLogin();

			if (!string.IsNullOrWhiteSpace(token))
			{
				resposta = Login(token);
			}
			else
			{
				resposta = new OpResponse<LoginResponse>("Não realizou nenhum login.");
			}

			return resposta;
		}

		/// <summary>
		/// Checks run on the plain password, and the server only receives the Utils.ToSHA1 result.
		/// The headersResposta array is passed to the request but not read here afterwards.
		/// </summary>
		public OpResponse<LoginResponse> Login(string email, string senha)
		{
			try
			{
			    ValidarLogin(email, senha);
			}
			catch (ArgumentException ex)
			{
				return new OpResponse<LoginResponse>(false, ex.Message);
			}

			var senhaSHA1 = Utils.ToSHA1(senha);

			string[] headersResposta = new string[] { string.Empty, string.Empty};

			var request = new LoginOperationRequest()
			{
				Email = email,
				Senha = senhaSHA1
			};

			OpResponse<LoginResponse> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<LoginResponse>>(URL.Login, request, headersResposta);

			if(resposta == null)
			{
				resposta = new OpResponse<LoginResponse>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}
			
			// The token is saved to storage so the parameterless Login can reuse it on a later
			// start, and to ProcessServices.Token for the requests that follow.
			if(resposta.Success)
			{
				DaoServices.Login.SalvarLogin(resposta.Data.Token);
				
				ProcessServices.Token = resposta.Data.Token;
				UsuarioLogado = resposta.Data.Usuario;

				// Passes the negation: if the server reports unread notifications (true),
				// notifications are marked as not read (false), and the other way round.
				ProcessServices.Configuracao.MarcarLeuNotificacao(!resposta.Data.PossuiNotificacoesNaoLidas);
			}

			return resposta;
		}

		/// <summary>
		/// Only the email format is checked locally; whether the address exists is left to the
		/// server.
		/// </summary>
		public OpResponse<object> EsqueciSenha(string email)
		{
			if (!MLValidator.IsEmail(email))
			{
				return new OpResponse<object>(false, MensagemServices.Mensagens[ProcessMessage.EmailInvalido]);
			}

			var request = new EsqueciSenhaOperationRequest()
			{
				Email = email
			};

			OpResponse<object> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.EsqueciSenha, request);

			if(resposta == null)
			{
				resposta = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}

			return resposta;
		}

		/// <summary>
		/// Both the old and new passwords are hashed; the request is authenticated with the current
		/// token.
		/// </summary>
		public OpResponse<string> TrocarSenha(string senhaAntiga, string senhaNova, string senhaNovaConf)
		{
			try
			{
				ValidarTrocaSenha(senhaAntiga, senhaNova, senhaNovaConf);
			}
			catch(ArgumentException ex)
			{
				return new OpResponse<string>(false, ex.Message);
			}

			var senhaSHA1Antigo = Utils.ToSHA1(senhaAntiga);
			var senhaSHA1Novo = Utils.ToSHA1(senhaNova);

			var request = new TrocarSenhaOperationRequest(ProcessServices.Token)
			{
				SenhaAntiga = senhaSHA1Antigo,
				SenhaNova = senhaSHA1Novo 
			};

			OpResponse<string> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<string>>(URL.TrocarSenha, request);

			if(resposta == null)
			{
				resposta = new OpResponse<string>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}
			
			// On success the server's Data is a new token string, which replaces the stored and
			// in-memory token so later requests use it.
			if(resposta.Success)
			{
				DaoServices.Login.SalvarLogin(resposta.Data);
				
				ProcessServices.Token = resposta.Data;
			}

			return resposta;
		}

		/// <summary>
		/// Loads the receipt saved for the logged-in user's email, attaches the current token and
		/// sends it. Only a successful reply updates ExpiracaoPremium and deletes the saved
		/// receipt, so after a failure the receipt stays stored and a later call can retry.
		/// </summary>
		public OpResponse<DateTime> RecuperarAssinatura()
		{
			var comprovante = DaoServices.Login.CarregarComprovante(UsuarioLogado.Email);

			if(comprovante == null)
			{
				return new OpResponse<DateTime>(false, "Não existe nenhuma assinatura para recuperar.");
			}

			comprovante.Token = ProcessServices.Token;

			OpResponse<DateTime> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<DateTime>>(URL.AtualizarAssinatura, comprovante);

			if(resposta == null)
			{
				resposta = new OpResponse<DateTime>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}
			else if(resposta.Success)
			{
				UsuarioLogado.ExpiracaoPremium = resposta.Data;
				DaoServices.Login.ApagarComprovante(UsuarioLogado.Email);
			}

			return resposta;
		}

		/// <summary>
		/// Saves the receipt before sending it, then reuses RecuperarAssinatura, so a failed send
		/// leaves it in storage for a later retry.
		/// </summary>
		public OpResponse<DateTime> AtualizarAssinatura(string comprovante, TipoPagamento tipoOrigem)
		{
			DaoServices.Login.SalvarComprovante(UsuarioLogado.Email, comprovante, tipoOrigem);
			return RecuperarAssinatura();
		}

		/// <summary>
		/// Marks notifications as read, writes an empty token (which the parameterless Login treats
		/// as no login), forgets the user and clears every search cache.
		/// </summary>
		public void Logout()
		{
			ProcessServices.Configuracao.MarcarLeuNotificacao(true);
			DaoServices.Login.SalvarLogin(string.Empty);
			UsuarioLogado = null;
			ZerarCache();
		}

		/// <summary>
		/// Only sends an empty push id for the platform; it does not touch the stored login or
		/// UsuarioLogado.
		/// </summary>
		public void LogoutAsyncAndroid()
		{
			ProcessServices.Configuracao.EnviarPushIdAndroid(string.Empty);
		}

		public void LogoutAsyncIOS()
		{
			ProcessServices.Configuracao.EnviarPushIdIos(string.Empty);
		}

		/// <summary>
		/// Validation sees the plain password and its confirmation; only afterwards is
		/// usuario.Senha overwritten with its hash. That changes the caller's object.
		/// </summary>
		public OpResponse<LoginResponse> CadastrarEmbarcador(Usuario usuario, string confSenha, byte[] foto)
		{
			try
			{
				ValidarCadastro(usuario, confSenha, foto);
			}
			catch(ArgumentException ex)
			{
				return new OpResponse<LoginResponse>(false, ex.Message);
			}

			usuario.Senha = Utils.ToSHA1(usuario.Senha);

			// Each photo byte is widened to an int 0–255; for example, bytes {0xFF, 0x01} become
			// [255, 1].
			var request = new CadastrarEmbRequest()
			{
				Usuario = usuario,
				Foto = foto.Select(b => (int)b).ToArray()
			};

			OpResponse<LoginResponse> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<LoginResponse>>(URL.CadastrarEmbarcador, request);

			if(resposta == null)
			{
				resposta = new OpResponse<LoginResponse>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}
			else if(resposta.Success)
			{
				DaoServices.Login.SalvarLogin(resposta.Data.Token);
				
				ProcessServices.Token = resposta.Data.Token;
				UsuarioLogado = resposta.Data.Usuario;
			}

			return resposta;
		}

		/// <summary>
		/// Runs the full sign-up checks plus a non-blank ANTT, then asks the server to validate the
		/// Transportador as given; the reply is returned without storing a token or setting the
		/// user.
		/// </summary>
		public OpResponse<LoginResponse> ValidarCadastroTransportador(Transportador usuario, string confSenha, byte[] foto)
		{
			try
			{
				ValidarCadastro(usuario, confSenha, foto);

				if(string.IsNullOrWhiteSpace(usuario.ANTT))
				{
					throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.ANTTInvalido]);
				}
			}
			catch(ArgumentException ex)
			{
				return new OpResponse<LoginResponse>(false, ex.Message);
			}

			var request = new ValidarTransportadorRequest(ProcessServices.Token)
			{
				Transportador = usuario
			};

			OpResponse<LoginResponse> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<LoginResponse>>(URL.ValidarTransportador, request);

			if(resposta == null)
			{
				resposta = new OpResponse<LoginResponse>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}

			return resposta;
		}

		/// <summary>
		/// Purely local: no request is made; a blank HistoriaEmpresa gives a failed response,
		/// otherwise a success with an empty message.
		/// </summary>
		public OpResponse<LoginResponse> ValidarHistoriaEmpresa(Transportador usuario)
		{
            try
            {
                if (string.IsNullOrWhiteSpace(usuario.HistoriaEmpresa))
                {
                    throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.HistoriaEmpresaInvalido]);
                }
            }
            catch (ArgumentException ex)
            {
                return new OpResponse<LoginResponse>(false, ex.Message);
            }

            return new OpResponse<LoginResponse>(true, string.Empty);
		}

		/// <summary>
		/// Only the favourite routes are checked here, and duplicates are removed from
		/// usuario.RotasFavoritas in place before sending. The password is then replaced by its
		/// hash, and foto must not be null because Select is called on it.
		/// </summary>
		public OpResponse<LoginResponse> CadastrarTransportador(Transportador usuario, byte[] foto)
		{
			try
			{
				ValidarRotasFavoritas(usuario);
			}
			catch(ArgumentException ex)
			{
				return new OpResponse<LoginResponse>(false, ex.Message);
			}

			usuario.Senha = Utils.ToSHA1(usuario.Senha);

			var request = new CadastrarTransRequest()
			{
				Usuario = usuario,
				Foto = foto.Select(b => (int)b).ToArray()
			};

			OpResponse<LoginResponse> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<LoginResponse>>(URL.CadastrarTransportador, request);

			if(resposta == null)
			{
				resposta = new OpResponse<LoginResponse>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}

			if(resposta.Success)
			{
				DaoServices.Login.SalvarLogin(resposta.Data.Token);

				ProcessServices.Token = resposta.Data.Token;
				UsuarioLogado = resposta.Data.Usuario;
			}
			
			return resposta;
		}

		/// <summary>
		/// The photo is optional: null sends a null Foto. On success the returned token replaces
		/// the stored one, and only email, names, DDD and phone are copied onto UsuarioLogado.
		/// </summary>
		public OpResponse<string> EditarEmbarcador(Usuario usuario, byte[] foto)
		{
			try
			{
				ValidarEditEmbarcador(usuario);
			}
			catch(ArgumentException ex)
			{
				return new OpResponse<string>(false, ex.Message);
			}

			var request = new EditarEmbarcadorRequest(ProcessServices.Token)
			{
				Embarcador = usuario,
				Foto = foto == null ? null : foto.Select(b => (int)b).ToArray()
			};

			OpResponse<string> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<string>>(URL.EditarEmbarcador, request);

			if(resposta == null)
			{
				resposta = new OpResponse<string>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}

			if(resposta.Success)
			{
				DaoServices.Login.SalvarLogin(resposta.Data);
				
				ProcessServices.Token = resposta.Data;

				UsuarioLogado.Email = usuario.Email;
				UsuarioLogado.PrimeiroNome = usuario.PrimeiroNome;
				UsuarioLogado.UltimoNome = usuario.UltimoNome;
				UsuarioLogado.DDD = usuario.DDD;
				UsuarioLogado.Telefone = usuario.Telefone;
			}


			return resposta;
		}

		/// <summary>
		/// Same flow as EditarEmbarcador, with the additional rule that HistoriaEmpresa be longer
		/// than 10 characters.
		/// </summary>
		public OpResponse<string> EditarTransportador(Transportador usuario, byte[] foto)
		{
			try
			{
				ValidarEditTransportador(usuario, foto);
			}
			catch(ArgumentException ex)
			{
				return new OpResponse<string>(false, ex.Message);
			}

			var request = new EditarTransportadorRequest(ProcessServices.Token)
			{
				Transportador = usuario,
				Foto = foto == null ? null : foto.Select(b => (int)b).ToArray()
			};

			OpResponse<string> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<string>>(URL.EditarTransportador, request);

			if(resposta == null)
			{
				resposta = new OpResponse<string>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}

			if(resposta.Success)
			{
				DaoServices.Login.SalvarLogin(resposta.Data);
				
				ProcessServices.Token = resposta.Data;

				UsuarioLogado.Email = usuario.Email;
				UsuarioLogado.PrimeiroNome = usuario.PrimeiroNome;
				UsuarioLogado.UltimoNome = usuario.UltimoNome;
				UsuarioLogado.DDD = usuario.DDD;
				UsuarioLogado.Telefone = usuario.Telefone;
			}


			return resposta;
		}

		/// <summary>
		/// A null or empty photo is rejected before any request; a successful upload changes no
		/// local state.
		/// </summary>
		public OpResponse<object> AlterarFotoPerfil(byte[] foto)
		{
			if(foto == null || foto.Length == 0)
			{
				return new OpResponse<object>(false, MensagemServices.Mensagens[ProcessMessage.FotoInvalido]);
			}

			var req = new EditarFotoRequest(ProcessServices.Token)
			{
				Foto = foto.Select(b => (int)b).ToArray()
			};

			OpResponse<object> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.EditarImagemPerfil, req);

			if(resposta == null)
			{
				resposta = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}

			return resposta;
		}

		/// <summary>
		/// The order id passed as idPedido travels in the request's IdOferta field; the only local
		/// check is a non-zero Nota.
		/// </summary>
		public OpResponse<object> AvaliarTransportador(Review review, long idPedido)
		{
			try
			{
				Validar(review);
			}
			catch (ArgumentException ex)
			{
				return new OpResponse<object>(false, ex.Message);
			}

			var request = new ReviewOperationRequest(ProcessServices.Token)
			{
				Texto = review.Texto,
				Nota = review.Nota,
				IdOferta = idPedido
			};

			OpResponse<object> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.AvaliarTransportador, request);

			if(resposta == null)
			{
				resposta = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}

			return resposta;
		}

		public OpResponse<OfertaETransportador> ObterPerfilParaAvaliar(long idOferta)
		{
			string[] headersResposta = new string[2];

			// The IdOferta carrier here is a DarInteressePromocaoRequest; the id is not checked
			// locally.
			var request = new DarInteressePromocaoRequest(ProcessServices.Token)
			{
				IdOferta = idOferta
			};

			OpResponse<OfertaETransportador> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<OfertaETransportador>>(URL.PerfilParaAvaliar, request, headersResposta);

			if(resposta == null)
			{
				resposta = new OpResponse<OfertaETransportador>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}

			return resposta;
		}

		/// <summary>
		/// An id of 0 is rejected without contacting the server.
		/// </summary>
		public OpResponse<Usuario> ObterPerfilEmbarcador(long idUsuario)
		{
			if(idUsuario == 0)
			{
				return new OpResponse<Usuario>(false, MensagemServices.Mensagens[ProcessMessage.UsuarioInvalido]);
			}

			var request = new ObterPerfilOperationRequest(ProcessServices.Token)
			{
				IdUsuario = idUsuario
			};

			OpResponse<Usuario> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<Usuario>>(URL.ObterPerfilEmbarcador, request);

			if(resposta == null)
			{
				resposta = new OpResponse<Usuario>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}

			return resposta;
		}

		public OpResponse<Transportador> ObterPerfilTransportador(long idUsuario)
		{
			if(idUsuario == 0)
			{
				return new OpResponse<Transportador>(false, MensagemServices.Mensagens[ProcessMessage.UsuarioInvalido]);
			}

			var request = new ObterPerfilOperationRequest(ProcessServices.Token)
			{
				IdUsuario = idUsuario
			};

			OpResponse<Transportador> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<Transportador>>(URL.ObterPerfilTransportador, request);

			if(resposta == null)
			{
				resposta = new OpResponse<Transportador>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}
			else if(resposta.Success && resposta.Data.IdUsuario == UsuarioLogado.IdUsuario)
			{
				UsuarioLogado.AvaliacaoMedia = resposta.Data.AvaliacaoMedia;
			}

			return resposta;
		}

		/// <summary>
		/// Copies Success, Message and Code from the raw reply into a sectioned result. Only a
		/// successful reply marks notifications as read and fills the sections.
		/// </summary>
		public OpResponse<IList<SecaoNotificacao>> ListarNotificacoes()
		{
			var resultado = new OpResponse<IList<SecaoNotificacao>>();

			var request = new OperationRequest(ProcessServices.Token);

			var resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Notificacao>>>(URL.ListarNotificacoes, request);

			if(resposta == null)
			{
				resposta = new OpResponse<IList<Notificacao>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}
			
			resultado.Success = resposta.Success;
			resultado.Message = resposta.Message;
			resultado.Code = resposta.Code;

			if (resposta.Success)
			{
				ProcessServices.Configuracao.MarcarLeuNotificacao(true);
				AgruparNotificacaoPorData(resultado, resposta);
			}

			return resultado;
		}

		/// <summary>
		/// Sends the stored token itself as credentials. On success it saves that token again, sets
		/// the user and updates the unread-notification flag the same way as the password login.
		/// </summary>
		private OpResponse<LoginResponse> Login(string token)
		{
			string[] headersResposta = new string[] { string.Empty, string.Empty};

			var request = new OperationRequest(token);

			OpResponse<LoginResponse> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<LoginResponse>>(URL.LoginToken, request, headersResposta);

			if(resposta == null)
			{
				resposta = new OpResponse<LoginResponse>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}

			if(resposta.Success)
			{
				DaoServices.Login.SalvarLogin(token);
				
				ProcessServices.Token = token;
				UsuarioLogado = resposta.Data.Usuario;

				ProcessServices.Configuracao.MarcarLeuNotificacao(!resposta.Data.PossuiNotificacoesNaoLidas);
			}

			return resposta;
		}

		/// <summary>
		/// Groups notifications into one section per calendar day of Horario, with newest day
		/// first, keeping the server order inside each section. For example, items at 18:00 and
		/// 10:00 on one day and one item the day before give two sections: the later day with both
		/// items, then the earlier day. An empty list yields an empty Data list.
		/// </summary>
		private void AgruparNotificacaoPorData(OpResponse<IList<SecaoNotificacao>> resposta, OpResponse<IList<Notificacao>> response)
		{
			resposta.Data = new List<SecaoNotificacao>();

			if(response.Data.Count > 0)
			{
				IDictionary<DateTime, SecaoNotificacao> mapSecao = new Dictionary<DateTime, SecaoNotificacao>();

				foreach(var notificacao in response.Data)
				{
					// Dropping the time of day makes every notification from the same date share
					// one midnight key.
					var key = new DateTime(notificacao.Horario.Year, notificacao.Horario.Month, notificacao.Horario.Day);

					if(!mapSecao.ContainsKey(key))
					{
						mapSecao.Add(key, new SecaoNotificacao(key));
					}

					var secao = mapSecao[key];
					secao.Notificacaoes.Add(notificacao);

				}

				var listDate = mapSecao.Keys.OrderByDescending(x => x);

				foreach(var date in listDate)
				{
					var secao = mapSecao[date];
					resposta.Data.Add(secao);
				}
			}
		}

		/// <summary>
		/// Checks run in a fixed order and the first failure's message is the one shown. Profile
		/// fields come first, then photo, password, confirmation and company data; usuario.Empresa
		/// must be set.
		/// </summary>
		private void ValidarCadastro(Usuario usuario, string confSenha, byte[] foto)
		{
			ValidarEditEmbarcador(usuario);

			if(foto == null || foto.Length == 0)
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.FotoInvalido]);
			}

			if(string.IsNullOrWhiteSpace(usuario.Senha))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.SenhaInvalido]);
			}
			// A password of 5 characters fails here; 6 is the minimum accepted.
			if(usuario.Senha.Length < 6)
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.SenhaTamanho]);
			}

			if(string.IsNullOrWhiteSpace(confSenha))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.SenhaConfInvalido]);
			}
			// Confirmation must match exactly, case included.
			if(!usuario.Senha.Equals(confSenha))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.SenhaConfInvalido]);
			}

			if(string.IsNullOrWhiteSpace(usuario.Empresa.NomeFantasia))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.NomeFantasiaInvalido]);
			}
			if(!MLValidator.IsCNPJ(usuario.Empresa.CNPJ))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.CnpjInvalido]);
			}
			if(string.IsNullOrWhiteSpace(usuario.Empresa.RazaoSocial))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.RazaoSocialInvalido]);
			}
		}

		/// <summary>
		/// Rejects a badly formed email, then any email whose lowercase form contains one of the
		/// listed domain fragments anywhere in it. After that come blank names and non-numeric or
		/// invalid personal and company DDD and phone.
		/// </summary>
		private void ValidarEditEmbarcador(Usuario usuario)
		{
			IList<string> lstEmailsInvalidos = new List<string> 
			{
				"@gmail.", "@yahoo.", "@mailinator.", "@ymail.", "@rocketmail.", "@bol.", "@hotmail.", "@live.", "@msn.",
				"@ig.", "@globomail.", "@oi.", "@pop.", "@inteligweb.", "@r7.", "@folha.", "@zipmail."
			};

			if(!MLValidator.IsEmail(usuario.Email))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.EmailInvalido]);
			}
			if(lstEmailsInvalidos.Where(x => usuario.Email.ToLower().Contains(x)).FirstOrDefault() != null)
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DominioEmailInvalido]);
			}

			if(string.IsNullOrWhiteSpace(usuario.PrimeiroNome))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.PrimeiroNomeInvalido]);
			}
			if(string.IsNullOrWhiteSpace(usuario.UltimoNome))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.UltimoNomeInvalido]);
			}
			if(!MLValidator.IsNumber(usuario.DDD))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DDDInvalido]);
			}
			if(!MLValidator.IsTelephone(usuario.Telefone))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.TelefoneInvalido]);
			}
			if(!MLValidator.IsNumber(usuario.Empresa.DDD))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.DDDComercialInvalido]);
			}
			if(!MLValidator.IsTelephone(usuario.Empresa.Telefone))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.TelefoneComercialInvalido]);
			}
		}

		/// <summary>
		/// Applies the shipper checks first, so a Transportador must pass those before its company
		/// history is checked.
		/// </summary>
		private void ValidarEditTransportador(Transportador usuario, byte[] foto)
		{
			ValidarEditEmbarcador(usuario);

			// A history of exactly 10 characters fails; 11 or more passes.
			if(string.IsNullOrWhiteSpace(usuario.HistoriaEmpresa) || usuario.HistoriaEmpresa.Length <= 10)
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.HistoriaEmpresaInvalido]);
			}
		}

		/// <summary>
		/// Same rules as sign-up: valid email format and a non-blank password of at least 6
		/// characters.
		/// </summary>
		private void ValidarLogin(string email, string senha)
		{
			if(!MLValidator.IsEmail(email))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.EmailInvalido]);
			}
			if(string.IsNullOrWhiteSpace(senha))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.SenhaInvalido]);
			}
			if(senha.Length < 6)
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.SenhaTamanho]);
			}
		}

		/// <summary>
		/// Both old and new passwords must be non-blank and at least 6 characters. A null or
		/// different confirmation fails the final Equals.
		/// </summary>
		private void ValidarTrocaSenha(string senhaAntiga, string senhaNova, string senhaConf)
		{
			if(string.IsNullOrWhiteSpace(senhaAntiga))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.SenhaInvalido]);
			}
			if(senhaAntiga.Length < 6)
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.SenhaTamanho]);
			}

			if(string.IsNullOrWhiteSpace(senhaNova))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.SenhaInvalido]);
			}
			if(senhaNova.Length < 6)
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.SenhaTamanho]);
			}

			if(!senhaNova.Equals(senhaConf))
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.SenhaConfInvalido]);
			}
		}

		/// <summary>
		/// Only a Nota of 0 is rejected; any other value passes.
		/// </summary>
		private void Validar(Review review)
		{
			if (review.Nota == 0)
			{
				throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.ReviewNota]);
			}
		}

		private void ValidarRotasFavoritas(Transportador transportador)
		{
			ValidarRotasFavoritas(transportador.RotasFavoritas);
		}

		/// <summary>
		/// Route identity is origin state code plus destination state code, so direction matters.
		/// For example, SP→RJ gives key "SPRJ", while RJ→SP gives "RJSP" and is kept as a distinct
		/// route. A null origin or destination throws before anything is removed, leaving the list
		/// unchanged.
		/// </summary>
		public void ValidarRotasFavoritas(IList<Rota> lstRotas)
		{
			IDictionary<string, Rota> mapRotas = new Dictionary<string, Rota>();
			
			IList<Rota> lstDuplicadas = new List<Rota>();
			foreach(var rota in lstRotas)
			{
				if(rota.Origem == null)
				{
					throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.RotaOrigemInvalido]);
				}

				if(rota.Destino == null)
				{
					throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.RotaDestinoInvalido]);
				}

				var key = rota.Origem.SiglaEstado + rota.Destino.SiglaEstado;

				// The first route with a key is kept; later ones with the same key are collected
				// for removal.
				if(mapRotas.ContainsKey(key))
				{
					lstDuplicadas.Add(rota);
				}
				else
				{
					mapRotas.Add(key, rota);
				}
			}

			// Removal happens after the scan because removing items from the list inside its own
			// foreach would throw.
			foreach(var d in lstDuplicadas)
			{
				lstRotas.Remove(d);
			}
		}

		/// <summary>
		/// Maps the exact search text (case-sensitive) to the last successful reply; only
		/// ZerarCache empties it.
		/// </summary>
		private IDictionary<string, OpResponse<IList<Empresa>>> _mapCacheRazaoSocial;
		public OpResponse<IList<Empresa>> ListarEmpresasPorRazaoSocial(string razaoSocial)
		{
			// Text shorter than 3 characters returns the message response without a request or
			// cache lookup.
			if(string.IsNullOrWhiteSpace(razaoSocial) || razaoSocial.Length < 3)
			{
				return new OpResponse<IList<Empresa>>(MensagemServices.Mensagens[ProcessMessage.VoucherNomeInvalido]);
			}

			lock(_mapCacheRazaoSocial)
			{
				// A hit returns the same stored response object, not a copy.
				if(_mapCacheRazaoSocial.ContainsKey(razaoSocial))
				{
					return _mapCacheRazaoSocial[razaoSocial];
				}
			}

			string[] headersResposta = new string[2];

			var request = new VoucherNomeRequest(ProcessServices.Token)
			{
				StringBusca = razaoSocial
			};

			OpResponse<IList<Empresa>> resposta = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Empresa>>>(URL.ListarEmpresasPorRazaoSocial, request, headersResposta);

			if(resposta == null)
			{
				resposta = new OpResponse<IList<Empresa>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
			}

			// Only successful replies are cached, so a failure is retried on the next call. The
			// lock is not held during the request, so two calls for the same text may both post.
			// The later store then overwrites the earlier one instead of letting Add throw on a
			// duplicate key.
			if(resposta.Success)
			{
				lock(_mapCacheRazaoSocial)
				{
					if(_mapCacheRazaoSocial.ContainsKey(razaoSocial))
					{
						_mapCacheRazaoSocial[razaoSocial] = resposta;
					}
					else
					{
						_mapCacheRazaoSocial.Add(razaoSocial, resposta);
					}
				}
			}

			return resposta;
		}
	}
}
