/*
 * Builds the absolute addresses the app calls. Most properties join one fixed base server address
 * to a service path, so a caller reads a property whenever it needs an endpoint and gets a new
 * string back. Only the base constant is shared, so there is no call order to follow. The last
 * group points at outside public services instead: a postal-code lookup whose address holds a {0}
 * placeholder, and three Google Maps web service endpoints that come back without any query
 * string.
 */
namespace br.com.lanraro.fretefacil.process
{
	/// <summary>
	/// Static and internal, so it is never instantiated and is visible only inside its own
	/// assembly; every member is read as URL.Name.
	/// </summary>
	internal static class URL
	{
		/// <summary>
		/// Root for every endpoint built through Concat. It ends with a slash so a bare service
		/// path can be appended with no separator. Changing it moves all own-server endpoints at
		/// once but leaves the Google region untouched.
		/// </summary>
		private const string SERVIDOR = "https://www.cargo-server.example/";

		/// <summary>
		/// Plain string concatenation with no escaping or slash handling: Concat("Login") yields
		/// the base followed by "Login". A path starting with "/" would produce a double slash. A
		/// null argument is treated as empty by C# concatenation and returns just the base.
		/// </summary>
		private static string Concat(string servico)
		{
			return SERVIDOR + servico;
		}

		/// <summary>
		/// Property names do not always match the path sent to the server. To learn which service a
		/// caller reaches, read the string passed to Concat, not the property name.
		/// </summary>
		public static string VerificarCNPJ
		{
			get { return Concat("ChecarCNPJServlet"); }
		}

		public static string Login
		{
			get { return Concat("Login"); }
		}

		public static string LoginToken
		{
			get { return Concat("LoginComToken"); }
		}

		public static string EsqueciSenha
		{
			get { return Concat("EsqueciSenha"); }
		}

		public static string TrocarSenha
		{
			get { return Concat("TrocarSenha"); }
		}

		public static string CadastrarTransportador
		{
			get { return Concat("CadastrarTransportador"); }
		}

		public static string ValidarTransportador
		{
			get { return Concat("ValidarTransportador"); }
		}

		public static string CadastrarEmbarcador
		{
			get { return Concat("CadastrarEmbarcador"); }
		}

		public static string EditarTransportador
		{
			get { return Concat("EditarTransportador"); }
		}

		public static string EditarEmbarcador
		{
			get { return Concat("EditarEmbarcador"); }
		}

		public static string EditarImagemPerfil
		{
			// Profile image edits go to TrocarImagemServlet, not a path named after the property.
			get { return Concat("TrocarImagemServlet"); }
		}

		public static string AvaliarTransportador
		{
			get { return Concat("AvaliarTransportador"); }
		}

		/// <summary>
		/// Resolves to ObterPerfilComComprovante, the profile lookup that includes the proof
		/// document.
		/// </summary>
		public static string PerfilParaAvaliar
		{
			get { return Concat("ObterPerfilComComprovante"); }
		}

		public static string ObterPerfilEmbarcador
		{
			get { return Concat("ObterPerfilEmbarcardor"); }
		}

		public static string ObterPerfilTransportador
		{
			get { return Concat("ObterPerfilTransportador"); }
		}

		public static string ListarNotificacoes
		{
			get { return Concat("ListarNotificacoes"); }
		}

		public static string ListarEmpresasPorRazaoSocial
		{
			get { return Concat("ListarEmpresasPorRazaoSocial"); }
		}

		public static string AtualizarAssinatura
		{
			get { return Concat("AtualizarAssinatura"); }
		}

		public static string EditarTiposDeFrete
		{
			get { return Concat("EditarTiposDeFrete"); }
		}

		public static string ObterConfiguracaoEmbarcador
		{
			get { return Concat("ObterConfiguracaoEmbarcadorServlet"); }
		}

		public static string ObterConfiguracaoTransportador
		{
			get { return Concat("ObterConfiguracaoTransportadorServlet"); }
		}

		public static string SalvarConfiguracao
		{
			get { return Concat("SalvarConfiguracaoUsuario"); }
		}

		public static string EnviarPushIdIos
		{
			get { return Concat("EnviarPushIdIos"); }
		}

		public static string EnviarPushIdAndroid
		{
			get { return Concat("EnviarPushIdAndroid"); }
		}

		public static string BuscarVoucherExato
		{
			get { return Concat("BuscarVoucherExato"); }
		}

		/// <summary>
		/// Closing a quote posts to FecharNegocio. FecharPromocao further down uses the separate
		/// FecharNegocioPromocao path for promotions.
		/// </summary>
		public static string FecharCotacao
		{
			get { return Concat("FecharNegocio"); }
		}

		public static string CadastrarPedido
		{
			// Creating an order uses the CriarPedido path rather than a Cadastrar name.
			get { return Concat("CriarPedido"); }
		}

		public static string CancelarPedido
		{
			get { return Concat("CancelarPedido"); }
		}

		public static string ListarMeusPedidos
		{
			get { return Concat("ListarMeusPedidos"); }
		}

		/// <summary>
		/// The favourite-routes listing is served by ListarPedidosTransportadorCompativeis.
		/// </summary>
		public static string ListarPedidosRotasFavoritas
		{
			get { return Concat("ListarPedidosTransportadorCompativeis"); }
		}

		public static string ListarPedidosNovosTransportador
		{
			get { return Concat("ListarPedidosNovosTransportador"); }
		}

		public static string ListarPedidosComInteressesTransportador
		{
			get { return Concat("ListarPedidosComInteressesTransportador"); }
		}

		public static string ListarPedidosPorNomeOuVoucherEmbarcador
		{
			get { return Concat("ListarPedidosPorNomeOuVoucherEmbarcador"); }
		}

		public static string ListarPedidosPorNomeOuVoucherTransportador
		{
			get { return Concat("ListarPedidosPorNomeOuVoucherTransportador"); }
		}

		public static string DetalhesPedidoTransportador
		{
			get { return Concat("DetalhesPedidoTransportador"); }
		}

		public static string DetalhesPedidoEmbarcador
		{
			get { return Concat("DetalhesPedidoEmbarcador"); }
		}

		public static string DarInteresseEmPedido
		{
			get { return Concat("DarInteresseEmPedido"); }
		}

		public static string CancelarInteresseEmPedido
		{
			get { return Concat("CancelarInteresseEmPedido"); }
		}

		public static string EncerrarPedido
		{
			get { return Concat("EncerrarPedido"); }
		}

		/// <summary>
		/// Despite the Qtde in the property name, the path is ObterPendentesTransportador.
		/// </summary>
		public static string ObterQtdePendentesTransportador
		{
			get { return Concat("ObterPendentesTransportador"); }
		}

		public static string FecharPromocao
		{
			get { return Concat("FecharNegocioPromocao"); }
		}

		public static string ListarMinhasPromocoes
		{
			get { return Concat("ListarPromocoesTransportador"); }
		}

		public static string ListarPromocoesComInteresseEmbarcador
		{
			get { return Concat("ListarPromocoesComInteresseEmbarcador"); }
		}

		public static string ListarPromocoesNovasEmbarcador
		{
			get { return Concat("ListarPromocoesNovasEmbarcador"); }
		}

		public static string ListarPromocaoPorNomeOuVoucherEmbarcador
		{
			get { return Concat("ListarPromocaoPorNomeOuVoucherEmbarcador"); }
		}

		public static string ListarPromocaoPorNomeOuVoucherTransportador
		{
			get { return Concat("ListarPromocaoPorNomeOuVoucherTransportador"); }
		}

		public static string ObterDetalhePromocaoEmbarcador
		{
			get { return Concat("DetalhesPromocaoEmbarcador"); }
		}

		public static string ObterDetalhePromocaoTransportador
		{
			get { return Concat("DetalhesPromocaoTransportador"); }
		}

		public static string CadastrarPromocao
		{
			get { return Concat("CadastrarPromocao"); }
		}

		public static string CadastrarPromocaoFechada
		{
			get { return Concat("CadastrarPromocaoFechada"); }
		}

		public static string CancelarPromocao
		{
			get { return Concat("CancelarPromocao"); }
		}

		public static string DarInteresseEmPromocao
		{
			get { return Concat("DarInteressePromocao"); }
		}

		/// <summary>
		/// Resolves to the ValidarVoucherMotorista path.
		/// </summary>
		public static string VaidarVoucher
		{
			get { return Concat("ValidarVoucherMotorista"); }
		}

		public static string TrajetosTransportador
		{
			get { return Concat("VisualizarTrajetosTransportador"); }
		}

		public static string TrajetosEmbarcador
		{
			get { return Concat("VisualizarTrajetosEmbarcador"); }
		}

		public static string TrajetoCompletoTransportador
		{
			get { return Concat("ListarTrajetoCompletoTransportador"); }
		}

		public static string TrajetoCompletoEmbarcador
		{
			get { return Concat("ListarTrajetoCompletoEmbarcador"); }
		}

		public static string TrajetoCompletoCotacaoTransportador
		{
			get { return Concat("ListarTrajetoCompletoCotacaoTransportador"); }
		}

		public static string TrajetoCompletoPromocaoEmbarcador
		{
			get { return Concat("ListarTrajetoCompletoPromocaoEmbarcador"); }
		}

		public static string EnviarReciboEntrega
		{
			get { return Concat("EnviarComprovanteDeEntrega"); }
		}

		/// <summary>
		/// Each call to this endpoint targets RegistrarPosicaoTrajeto, the path for sending a route
		/// position.
		/// </summary>
		public static string RegistrarTrajeto
		{
			get { return Concat("RegistrarPosicaoTrajeto"); }
		}

		public static string EditarRotas
		{
			get { return Concat("EditarRotas"); }
		}

		public static string LiberarTrajeto
		{
			get { return Concat("LiberarTrajeto"); }
		}

		public static string ObterMensagensAntigas
		{
			get { return Concat("ObterMensagensAntigas"); }
		}

		/// <summary>
		/// New messages come from ObterMensagensPorHorario. ObterMensagensAntigas above covers
		/// older ones.
		/// </summary>
		public static string ObterMensagensNovas
		{
			get { return Concat("ObterMensagensPorHorario"); }
		}

		public static string EnviarMensagem
		{
			get { return Concat("EnviarMensagem"); }
		}

		public static string ObterResumoOfertaComInteresse
		{
			get { return Concat("ObterResumoOfertaComInteresse"); }
		}

		#region Google

		/// <summary>
		/// A composite-format template that does not go through Concat. Callers must fill {0}, for
		/// example string.Format(URL.EnderecoViaCep, "12345678") gives the address ending in
		/// "/ws/12345678/json/".
		/// </summary>
		public static string EnderecoViaCep
		{
			get { return "https://viacep.com.br/ws/{0}/json/"; }
		}
		
		/// <summary>
		/// Returns the bare Places Autocomplete endpoint. Any query parameters must be appended by
		/// the caller.
		/// </summary>
		public static string EnderecoAutoComplete
		{
			get { return "https://maps.googleapis.com/maps/api/place/autocomplete/json"; }
		}

		public static string EnderecoDetalhe
		{
			// Bare Geocoding endpoint, used for address detail. Parameters are added by the caller
			// in the same way as for autocomplete.
			get { return "https://maps.googleapis.com/maps/api/geocode/json"; }
		}

		public static string DistanciaEnderecos
		{
			// Bare Distance Matrix endpoint. Origins, destinations and any other parameters must
			// be appended before the request is sent.
			get { return "https://maps.googleapis.com/maps/api/distancematrix/json"; }
		}

		#endregion
	}
}
