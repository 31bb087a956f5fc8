#pragma warning disable 1591

// The resource names the code of this part uses that the generated Resource.Designer.cs lacks.
// Each kind continues after the highest value the designer gives that kind; the designer
// itself stays as it was generated.

namespace br.com.lanraro.fretefacil.android {

	public partial class Resource {

		public partial class Animation {
			
			// aapt resource value: 0x7f04000c
			public const int slide_left_primary = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int slide_left_primary_out = 2130968589;
			
		}

		public partial class Color {
			
			// aapt resource value: 0x7f08002a
			public const int black = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int Branco = 2131230763;
			
			// aapt resource value: 0x7f08002c
			public const int fff = 2131230764;
			
			// aapt resource value: 0x7f08002d
			public const int light_gray = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int mss_vigente = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int Preto = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int verdeescuroactivitydarlance = 2131230768;
			
		}

		public partial class Drawable {
			
			// aapt resource value: 0x7f020106
			public const int add_icon = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int botaoresponderarea = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int botaoresponderarea_dolar = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int botaoresponderinativo = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int BtnCidadeDeselecionado = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int BtnCidadeSelecionado = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int BtnDireitaDeselecionado = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int BtnDireitaSelecionado = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int default_user_foto = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int embedded_logo_placeholder = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int emblem_person = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int empresa_generico = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int estrela_branca = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int estrela_preta = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int ic_avatar_perfil = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int ic_carga_verde = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int ic_mudanca_verde = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int ic_passageiro_verde = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int icon_frete_bitruck = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int icon_frete_cavalo_mecanico = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int icon_frete_furgao = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int icon_frete_multimodal = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int icon_frete_reboque = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int icon_frete_rodotrem_prancha = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int icon_frete_toco = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int icon_frete_treminhao = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int icon_frete_truck = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int icone_notificacao = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int interesse_destaque = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int listSelector = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int logopadrao = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int notifcacao_nova = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int remove_x = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int statusminiagregado = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int statusminifrete = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int statusminifrota = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int TipoFreteAereoAtivo = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int TipoFreteAereoInativo = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int TipoFreteMaritimoAtivo = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int TipoFreteMaritimoInativo = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int TipoFreteRodoviarioAtivo = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int TipoFreteRodoviarioInativo = 2130837807;
			
		}

		public partial class Id {
			
			// aapt resource value: 0x7f0b01d8
			public const int areaFotoEmpresa = 2131427800;
			
			// aapt resource value: 0x7f0b01d9
			public const int areaNomeUsuario = 2131427801;
			
			// aapt resource value: 0x7f0b01da
			public const int areaResumo = 2131427802;
			
			// aapt resource value: 0x7f0b01db
			public const int areaResumo7 = 2131427803;
			
			// aapt resource value: 0x7f0b01dc
			public const int b_avaliacommit = 2131427804;
			
			// aapt resource value: 0x7f0b01dd
			public const int b_editar_perfil = 2131427805;
			
			// aapt resource value: 0x7f0b01de
			public const int b_plus = 2131427806;
			
			// aapt resource value: 0x7f0b01df
			public const int b_recuperar_compra = 2131427807;
			
			// aapt resource value: 0x7f0b01e0
			public const int b_salvar_configuracao = 2131427808;
			
			// aapt resource value: 0x7f0b01e1
			public const int b_trocar_senha = 2131427809;
			
			// aapt resource value: 0x7f0b01e2
			public const int bprEmbarcador = 2131427810;
			
			// aapt resource value: 0x7f0b01e3
			public const int bprTransportador = 2131427811;
			
			// aapt resource value: 0x7f0b01e4
			public const int BtnAbrirOferta = 2131427812;
			
			// aapt resource value: 0x7f0b01e5
			public const int BtnAdicionarRota = 2131427813;
			
			// aapt resource value: 0x7f0b01e6
			public const int btnAdicionarVeiculo = 2131427814;
			
			// aapt resource value: 0x7f0b01e7
			public const int BtnAereo = 2131427815;
			
			// aapt resource value: 0x7f0b01e8
			public const int btnBubbleMensagens = 2131427816;
			
			// aapt resource value: 0x7f0b01e9
			public const int btnCadastrar = 2131427817;
			
			// aapt resource value: 0x7f0b01ea
			public const int btnCadastrarPromocao = 2131427818;
			
			// aapt resource value: 0x7f0b01eb
			public const int btnCancelarBusca = 2131427819;
			
			// aapt resource value: 0x7f0b01ec
			public const int btnCancelarCotacao = 2131427820;
			
			// aapt resource value: 0x7f0b01ed
			public const int btnComprovante = 2131427821;
			
			// aapt resource value: 0x7f0b01ee
			public const int BtnContatarFacebook = 2131427822;
			
			// aapt resource value: 0x7f0b01ef
			public const int BtnContinuarCadastro = 2131427823;
			
			// aapt resource value: 0x7f0b01f0
			public const int btnDarLance = 2131427824;
			
			// aapt resource value: 0x7f0b01f1
			public const int BtnDolar = 2131427825;
			
			// aapt resource value: 0x7f0b01f2
			public const int btnEmbarcadorEncerradas = 2131427826;
			
			// aapt resource value: 0x7f0b01f3
			public const int btnEmbarcadorNovas = 2131427827;
			
			// aapt resource value: 0x7f0b01f4
			public const int btnEmbarcadorRascunhos = 2131427828;
			
			// aapt resource value: 0x7f0b01f5
			public const int btnEnviaMensagem = 2131427829;
			
			// aapt resource value: 0x7f0b01f6
			public const int btnEnviar = 2131427830;
			
			// aapt resource value: 0x7f0b01f7
			public const int BtnEnviarComprovante = 2131427831;
			
			// aapt resource value: 0x7f0b01f8
			public const int btnEnviarNaoEnviarForum = 2131427832;
			
			// aapt resource value: 0x7f0b01f9
			public const int btnEnviarOutraOferta = 2131427833;
			
			// aapt resource value: 0x7f0b01fa
			public const int btnFecharNegocio = 2131427834;
			
			// aapt resource value: 0x7f0b01fb
			public const int BtnFinalizarViagemCamera = 2131427835;
			
			// aapt resource value: 0x7f0b01fc
			public const int BtnFinalizarViagemGaleria = 2131427836;
			
			// aapt resource value: 0x7f0b01fd
			public const int BtnFinalizarViagemSemRecibo = 2131427837;
			
			// aapt resource value: 0x7f0b01fe
			public const int btnGanhador = 2131427838;
			
			// aapt resource value: 0x7f0b01ff
			public const int btnGerarVoucher = 2131427839;
			
			// aapt resource value: 0x7f0b0200
			public const int btnLiberarTrajeto = 2131427840;
			
			// aapt resource value: 0x7f0b0201
			public const int BtnMaritimo = 2131427841;
			
			// aapt resource value: 0x7f0b0202
			public const int BtnMoedaDolar = 2131427842;
			
			// aapt resource value: 0x7f0b0203
			public const int BtnMoedaReal = 2131427843;
			
			// aapt resource value: 0x7f0b0204
			public const int BtnMotoristaValidarVoucher = 2131427844;
			
			// aapt resource value: 0x7f0b0205
			public const int BtnReal = 2131427845;
			
			// aapt resource value: 0x7f0b0206
			public const int BtnRecuperarEmail = 2131427846;
			
			// aapt resource value: 0x7f0b0207
			public const int btnRemoverVeiculo = 2131427847;
			
			// aapt resource value: 0x7f0b0208
			public const int BtnRodoviario = 2131427848;
			
			// aapt resource value: 0x7f0b0209
			public const int BtnSalvar = 2131427849;
			
			// aapt resource value: 0x7f0b020a
			public const int btnSalvar = 2131427850;
			
			// aapt resource value: 0x7f0b020b
			public const int BtnTopVoltar = 2131427851;
			
			// aapt resource value: 0x7f0b020c
			public const int btnTracar = 2131427852;
			
			// aapt resource value: 0x7f0b020d
			public const int btnTransportadorEncerradas = 2131427853;
			
			// aapt resource value: 0x7f0b020e
			public const int btnTransportadorInteresse = 2131427854;
			
			// aapt resource value: 0x7f0b020f
			public const int btnTransportadorMinhas = 2131427855;
			
			// aapt resource value: 0x7f0b0210
			public const int buttonHome = 2131427856;
			
			// aapt resource value: 0x7f0b0211
			public const int cabLocalPgto = 2131427857;
			
			// aapt resource value: 0x7f0b0212
			public const int cadastroANTT = 2131427858;
			
			// aapt resource value: 0x7f0b0213
			public const int cadastroBotao = 2131427859;
			
			// aapt resource value: 0x7f0b0214
			public const int cadastroEmail = 2131427860;
			
			// aapt resource value: 0x7f0b0215
			public const int cadastroEmbarcador = 2131427861;
			
			// aapt resource value: 0x7f0b0216
			public const int cadastroEmpresaCNPJ = 2131427862;
			
			// aapt resource value: 0x7f0b0217
			public const int cadastroEmpresaDDD = 2131427863;
			
			// aapt resource value: 0x7f0b0218
			public const int cadastroEmpresaNomeFantasia = 2131427864;
			
			// aapt resource value: 0x7f0b0219
			public const int cadastroEmpresaRazaoSocial = 2131427865;
			
			// aapt resource value: 0x7f0b021a
			public const int cadastroEmpresaTelefone = 2131427866;
			
			// aapt resource value: 0x7f0b021b
			public const int cadastroLogo = 2131427867;
			
			// aapt resource value: 0x7f0b021c
			public const int cadastroPrimeiroNome = 2131427868;
			
			// aapt resource value: 0x7f0b021d
			public const int cadastroRepetirSenha = 2131427869;
			
			// aapt resource value: 0x7f0b021e
			public const int cadastroSenha = 2131427870;
			
			// aapt resource value: 0x7f0b021f
			public const int cadastroTransportador = 2131427871;
			
			// aapt resource value: 0x7f0b0220
			public const int cadastroUltimoNome = 2131427872;
			
			// aapt resource value: 0x7f0b0221
			public const int cadastroUsuarioDDD = 2131427873;
			
			// aapt resource value: 0x7f0b0222
			public const int cadastroUsuarioTelefone = 2131427874;
			
			// aapt resource value: 0x7f0b0223
			public const int CampoTopTitle = 2131427875;
			
			// aapt resource value: 0x7f0b0224
			public const int card_antt = 2131427876;
			
			// aapt resource value: 0x7f0b0225
			public const int card_avaliacoes_anteriores = 2131427877;
			
			// aapt resource value: 0x7f0b0226
			public const int card_historia_empresa = 2131427878;
			
			// aapt resource value: 0x7f0b0227
			public const int card_minhaavalicao = 2131427879;
			
			// aapt resource value: 0x7f0b0228
			public const int cardAbrirTamanhoIntegralBaixo = 2131427880;
			
			// aapt resource value: 0x7f0b0229
			public const int cbx_email_avaliado = 2131427881;
			
			// aapt resource value: 0x7f0b022a
			public const int cbx_email_cargaentregue = 2131427882;
			
			// aapt resource value: 0x7f0b022b
			public const int cbx_email_cotacaocanceladapos = 2131427883;
			
			// aapt resource value: 0x7f0b022c
			public const int cbx_email_cotacaoexpirou = 2131427884;
			
			// aapt resource value: 0x7f0b022d
			public const int cbx_email_iniciouentrega = 2131427885;
			
			// aapt resource value: 0x7f0b022e
			public const int cbx_email_novamensagem = 2131427886;
			
			// aapt resource value: 0x7f0b022f
			public const int cbx_email_novoundlance = 2131427887;
			
			// aapt resource value: 0x7f0b0230
			public const int cbx_push_avaliado = 2131427888;
			
			// aapt resource value: 0x7f0b0231
			public const int cbx_push_cargaentregue = 2131427889;
			
			// aapt resource value: 0x7f0b0232
			public const int cbx_push_cotacaocanceladapos = 2131427890;
			
			// aapt resource value: 0x7f0b0233
			public const int cbx_push_cotacaoexpirou = 2131427891;
			
			// aapt resource value: 0x7f0b0234
			public const int cbx_push_iniciouentrega = 2131427892;
			
			// aapt resource value: 0x7f0b0235
			public const int cbx_push_negoiciofechado = 2131427893;
			
			// aapt resource value: 0x7f0b0236
			public const int cbx_push_novamensagem = 2131427894;
			
			// aapt resource value: 0x7f0b0237
			public const int cbx_push_novoundlance = 2131427895;
			
			// aapt resource value: 0x7f0b0238
			public const int comprar = 2131427896;
			
			// aapt resource value: 0x7f0b0239
			public const int confirmarSenha = 2131427897;
			
			// aapt resource value: 0x7f0b023a
			public const int ContainerCep = 2131427898;
			
			// aapt resource value: 0x7f0b023b
			public const int ContainerDatas = 2131427899;
			
			// aapt resource value: 0x7f0b023c
			public const int ContainerDestino = 2131427900;
			
			// aapt resource value: 0x7f0b023d
			public const int ContainerExpiracao = 2131427901;
			
			// aapt resource value: 0x7f0b023e
			public const int ContainerOrigem = 2131427902;
			
			// aapt resource value: 0x7f0b023f
			public const int ContainerPreco = 2131427903;
			
			// aapt resource value: 0x7f0b0240
			public const int conteudoVazio = 2131427904;
			
			// aapt resource value: 0x7f0b0241
			public const int cotacao_autor = 2131427905;
			
			// aapt resource value: 0x7f0b0242
			public const int cotacao_comprovanteBtn = 2131427906;
			
			// aapt resource value: 0x7f0b0243
			public const int cotacao_diarioBtn = 2131427907;
			
			// aapt resource value: 0x7f0b0244
			public const int cotacao_disputa = 2131427908;
			
			// aapt resource value: 0x7f0b0245
			public const int cotacao_distanciaFinal = 2131427909;
			
			// aapt resource value: 0x7f0b0246
			public const int cotacao_estadoChegada = 2131427910;
			
			// aapt resource value: 0x7f0b0247
			public const int cotacao_estadoPartida = 2131427911;
			
			// aapt resource value: 0x7f0b0248
			public const int cotacao_pendenteTxt = 2131427912;
			
			// aapt resource value: 0x7f0b0249
			public const int cotacao_rotaBtn = 2131427913;
			
			// aapt resource value: 0x7f0b024a
			public const int cotacao_showHideBarra = 2131427914;
			
			// aapt resource value: 0x7f0b024b
			public const int cotacao_showHideBtn = 2131427915;
			
			// aapt resource value: 0x7f0b024c
			public const int cotacao_titulo = 2131427916;
			
			// aapt resource value: 0x7f0b024d
			public const int cotacao_validade = 2131427917;
			
			// aapt resource value: 0x7f0b024e
			public const int cotacao_validadeFinal = 2131427918;
			
			// aapt resource value: 0x7f0b024f
			public const int cotacoes_abrirColetaBtn = 2131427919;
			
			// aapt resource value: 0x7f0b0250
			public const int cotacoes_abrirNovasTransportadorBtn = 2131427920;
			
			// aapt resource value: 0x7f0b0251
			public const int cotacoes_agendadasBtn = 2131427921;
			
			// aapt resource value: 0x7f0b0252
			public const int cotacoes_aguardandoAceiteBtn = 2131427922;
			
			// aapt resource value: 0x7f0b0253
			public const int cotacoes_busca_cancelarBtn = 2131427923;
			
			// aapt resource value: 0x7f0b0254
			public const int cotacoes_busca_loading = 2131427924;
			
			// aapt resource value: 0x7f0b0255
			public const int cotacoes_busca_resultadosLv = 2131427925;
			
			// aapt resource value: 0x7f0b0256
			public const int cotacoes_embarcador_abasLl = 2131427926;
			
			// aapt resource value: 0x7f0b0257
			public const int cotacoes_embarcador_abrirColetasBarra = 2131427927;
			
			// aapt resource value: 0x7f0b0258
			public const int cotacoes_embarcador_agendadasBarra = 2131427928;
			
			// aapt resource value: 0x7f0b0259
			public const int cotacoes_embarcador_aguardandoAceiteBarra = 2131427929;
			
			// aapt resource value: 0x7f0b025a
			public const int cotacoes_embarcador_finalizadasBarra = 2131427930;
			
			// aapt resource value: 0x7f0b025b
			public const int cotacoes_finalizadasBtn = 2131427931;
			
			// aapt resource value: 0x7f0b025c
			public const int cotacoes_minhasFutProcBtn = 2131427932;
			
			// aapt resource value: 0x7f0b025d
			public const int cotacoes_minhasVigenteBtn = 2131427933;
			
			// aapt resource value: 0x7f0b025e
			public const int cotacoes_novaCotacaoBtn = 2131427934;
			
			// aapt resource value: 0x7f0b025f
			public const int cotacoes_novaCotacaoLl = 2131427935;
			
			// aapt resource value: 0x7f0b0260
			public const int cotacoes_pesquisar = 2131427936;
			
			// aapt resource value: 0x7f0b0261
			public const int cotacoes_rotasFavoritasBtn = 2131427937;
			
			// aapt resource value: 0x7f0b0262
			public const int cotacoes_transportador_abasLl = 2131427938;
			
			// aapt resource value: 0x7f0b0263
			public const int cotacoes_transportador_favoritasBarra = 2131427939;
			
			// aapt resource value: 0x7f0b0264
			public const int cotacoes_transportador_futuraProcessadaBarra = 2131427940;
			
			// aapt resource value: 0x7f0b0265
			public const int cotacoes_transportador_novasBarra = 2131427941;
			
			// aapt resource value: 0x7f0b0266
			public const int cotacoes_transportador_vigentesBarra = 2131427942;
			
			// aapt resource value: 0x7f0b0267
			public const int cotacoes_vazio = 2131427943;
			
			// aapt resource value: 0x7f0b0268
			public const int data = 2131427944;
			
			// aapt resource value: 0x7f0b0269
			public const int DDD = 2131427945;
			
			// aapt resource value: 0x7f0b026a
			public const int descricao = 2131427946;
			
			// aapt resource value: 0x7f0b026b
			public const int detalhe_promocao3_btn = 2131427947;
			
			// aapt resource value: 0x7f0b026c
			public const int detalhe_promocao3_motivocancelado = 2131427948;
			
			// aapt resource value: 0x7f0b026d
			public const int detalhe_promocao_comecar = 2131427949;
			
			// aapt resource value: 0x7f0b026e
			public const int detalhe_promocao_delete = 2131427950;
			
			// aapt resource value: 0x7f0b026f
			public const int detalhe_promocao_demonstrar = 2131427951;
			
			// aapt resource value: 0x7f0b0270
			public const int detalhe_promocao_msgs = 2131427952;
			
			// aapt resource value: 0x7f0b0271
			public const int detalhe_promocao_ofertar = 2131427953;
			
			// aapt resource value: 0x7f0b0272
			public const int detalhe_promocao_tv_valor = 2131427954;
			
			// aapt resource value: 0x7f0b0273
			public const int detalheInteresse = 2131427955;
			
			// aapt resource value: 0x7f0b0274
			public const int detalheOferta_comprovante = 2131427956;
			
			// aapt resource value: 0x7f0b0275
			public const int detalheOferta_confirmarEntregaLay = 2131427957;
			
			// aapt resource value: 0x7f0b0276
			public const int detalheOferta_confirmarEntregaNao = 2131427958;
			
			// aapt resource value: 0x7f0b0277
			public const int detalheOferta_cubagemalt = 2131427959;
			
			// aapt resource value: 0x7f0b0278
			public const int detalheOferta_cubagemlarg = 2131427960;
			
			// aapt resource value: 0x7f0b0279
			public const int detalheOferta_cubagemprof = 2131427961;
			
			// aapt resource value: 0x7f0b027a
			public const int detalheOferta_dataDeChegada = 2131427962;
			
			// aapt resource value: 0x7f0b027b
			public const int detalheOferta_dataDeSaida = 2131427963;
			
			// aapt resource value: 0x7f0b027c
			public const int detalheOferta_dialogoLay = 2131427964;
			
			// aapt resource value: 0x7f0b027d
			public const int detalheOferta_empresa_avaliacao = 2131427965;
			
			// aapt resource value: 0x7f0b027e
			public const int detalheOferta_empresa_layout = 2131427966;
			
			// aapt resource value: 0x7f0b027f
			public const int detalheOferta_empresa_logo = 2131427967;
			
			// aapt resource value: 0x7f0b0280
			public const int detalheOferta_empresa_nome = 2131427968;
			
			// aapt resource value: 0x7f0b0281
			public const int detalheOferta_frete_valor = 2131427969;
			
			// aapt resource value: 0x7f0b0282
			public const int detalheOferta_infoAdici = 2131427970;
			
			// aapt resource value: 0x7f0b0283
			public const int detalheOferta_interesses_layout = 2131427971;
			
			// aapt resource value: 0x7f0b0284
			public const int detalheOferta_interesses_list = 2131427972;
			
			// aapt resource value: 0x7f0b0285
			public const int detalheOferta_motivo_cancelamento = 2131427973;
			
			// aapt resource value: 0x7f0b0286
			public const int detalheOferta_motivo_cancelamento_texto = 2131427974;
			
			// aapt resource value: 0x7f0b0287
			public const int detalheOferta_onde = 2131427975;
			
			// aapt resource value: 0x7f0b0288
			public const int detalheOferta_paginaPromocao_CidadeDestino = 2131427976;
			
			// aapt resource value: 0x7f0b0289
			public const int detalheOferta_paginaPromocao_CidadeOrigem = 2131427977;
			
			// aapt resource value: 0x7f0b028a
			public const int detalheOferta_paginaPromocao_layoutMapa = 2131427978;
			
			// aapt resource value: 0x7f0b028b
			public const int detalheOferta_pesoCarga = 2131427979;
			
			// aapt resource value: 0x7f0b028c
			public const int detalheOferta_status = 2131427980;
			
			// aapt resource value: 0x7f0b028d
			public const int detalheOferta_status_onde = 2131427981;
			
			// aapt resource value: 0x7f0b028e
			public const int detalheOferta_tempoCriacao = 2131427982;
			
			// aapt resource value: 0x7f0b028f
			public const int detalheOferta_tempoRestante = 2131427983;
			
			// aapt resource value: 0x7f0b0290
			public const int detalheOferta_TipoFrete = 2131427984;
			
			// aapt resource value: 0x7f0b0291
			public const int detalheOferta_titulo = 2131427985;
			
			// aapt resource value: 0x7f0b0292
			public const int detalheOferta_voucherLocalizacao = 2131427986;
			
			// aapt resource value: 0x7f0b0293
			public const int dias = 2131427987;
			
			// aapt resource value: 0x7f0b0294
			public const int diasAtras = 2131427988;
			
			// aapt resource value: 0x7f0b0295
			public const int dolares = 2131427989;
			
			// aapt resource value: 0x7f0b0296
			public const int edt_comentario_review_avaliado = 2131427990;
			
			// aapt resource value: 0x7f0b0297
			public const int email = 2131427991;
			
			// aapt resource value: 0x7f0b0298
			public const int enviar = 2131427992;
			
			// aapt resource value: 0x7f0b0299
			public const int esqueciSenha = 2131427993;
			
			// aapt resource value: 0x7f0b029a
			public const int FotoEmpresa = 2131427994;
			
			// aapt resource value: 0x7f0b029b
			public const int hintRemover = 2131427995;
			
			// aapt resource value: 0x7f0b029c
			public const int imagemComprovante = 2131427996;
			
			// aapt resource value: 0x7f0b029d
			public const int img_comprovante_perfilavaliando = 2131427997;
			
			// aapt resource value: 0x7f0b029e
			public const int img_estrela1 = 2131427998;
			
			// aapt resource value: 0x7f0b029f
			public const int img_estrela2 = 2131427999;
			
			// aapt resource value: 0x7f0b02a0
			public const int img_estrela3 = 2131428000;
			
			// aapt resource value: 0x7f0b02a1
			public const int img_estrela4 = 2131428001;
			
			// aapt resource value: 0x7f0b02a2
			public const int img_estrela5 = 2131428002;
			
			// aapt resource value: 0x7f0b02a3
			public const int img_icone_foto_perfil = 2131428003;
			
			// aapt resource value: 0x7f0b02a4
			public const int imgboardconfiguracoes = 2131428004;
			
			// aapt resource value: 0x7f0b02a5
			public const int imgboardconfiguracoesembarcador = 2131428005;
			
			// aapt resource value: 0x7f0b02a6
			public const int imgboardcotacao = 2131428006;
			
			// aapt resource value: 0x7f0b02a7
			public const int imgboardcotacoes = 2131428007;
			
			// aapt resource value: 0x7f0b02a8
			public const int imgboardcotacoesembarcador = 2131428008;
			
			// aapt resource value: 0x7f0b02a9
			public const int imgboardemail = 2131428009;
			
			// aapt resource value: 0x7f0b02aa
			public const int imgboardemailembarcador = 2131428010;
			
			// aapt resource value: 0x7f0b02ab
			public const int imgboardlogout = 2131428011;
			
			// aapt resource value: 0x7f0b02ac
			public const int imgboardmotoristas = 2131428012;
			
			// aapt resource value: 0x7f0b02ad
			public const int imgboardpromocoes = 2131428013;
			
			// aapt resource value: 0x7f0b02ae
			public const int imgboardpromocoesembarcador = 2131428014;
			
			// aapt resource value: 0x7f0b02af
			public const int imgboardpromocoespropria = 2131428015;
			
			// aapt resource value: 0x7f0b02b0
			public const int imgboardsobre = 2131428016;
			
			// aapt resource value: 0x7f0b02b1
			public const int imgboardsuaopiniao = 2131428017;
			
			// aapt resource value: 0x7f0b02b2
			public const int imgboardtrajeto = 2131428018;
			
			// aapt resource value: 0x7f0b02b3
			public const int imgboardtrajetoembarcador = 2131428019;
			
			// aapt resource value: 0x7f0b02b4
			public const int imgboardvoucher = 2131428020;
			
			// aapt resource value: 0x7f0b02b5
			public const int imgBtnConfirmar = 2131428021;
			
			// aapt resource value: 0x7f0b02b6
			public const int imgBtnExportar = 2131428022;
			
			// aapt resource value: 0x7f0b02b7
			public const int imgViewBtnRemover = 2131428023;
			
			// aapt resource value: 0x7f0b02b8
			public const int imgViewFechaAlert = 2131428024;
			
			// aapt resource value: 0x7f0b02b9
			public const int imgViewShowDetalhes = 2131428025;
			
			// aapt resource value: 0x7f0b02ba
			public const int imvEmbarcadorEncerradas = 2131428026;
			
			// aapt resource value: 0x7f0b02bb
			public const int imvEmbarcadorNovas = 2131428027;
			
			// aapt resource value: 0x7f0b02bc
			public const int imvEmbarcadorRascunhos = 2131428028;
			
			// aapt resource value: 0x7f0b02bd
			public const int imvLoading = 2131428029;
			
			// aapt resource value: 0x7f0b02be
			public const int imvPromocaoManifestouInteresseCard = 2131428030;
			
			// aapt resource value: 0x7f0b02bf
			public const int imvTransportadorEncerradas = 2131428031;
			
			// aapt resource value: 0x7f0b02c0
			public const int imvTransportadorInteresse = 2131428032;
			
			// aapt resource value: 0x7f0b02c1
			public const int imvTransportadorMinhas = 2131428033;
			
			// aapt resource value: 0x7f0b02c2
			public const int InputDDD = 2131428034;
			
			// aapt resource value: 0x7f0b02c3
			public const int InputHistoriaEmpresa = 2131428035;
			
			// aapt resource value: 0x7f0b02c4
			public const int InputNomeEmpresa = 2131428036;
			
			// aapt resource value: 0x7f0b02c5
			public const int InputTelefoneEmpresa = 2131428037;
			
			// aapt resource value: 0x7f0b02c6
			public const int ivLayoutItemFreteIconeTipo = 2131428038;
			
			// aapt resource value: 0x7f0b02c7
			public const int labelVeiculo = 2131428039;
			
			// aapt resource value: 0x7f0b02c8
			public const int lay_ativo = 2131428040;
			
			// aapt resource value: 0x7f0b02c9
			public const int lay_avaliacoes_anteriores_card = 2131428041;
			
			// aapt resource value: 0x7f0b02ca
			public const int lay_avaliando = 2131428042;
			
			// aapt resource value: 0x7f0b02cb
			public const int lay_botoes_trocarsenha = 2131428043;
			
			// aapt resource value: 0x7f0b02cc
			public const int lay_checkbox_avaliado = 2131428044;
			
			// aapt resource value: 0x7f0b02cd
			public const int lay_minhaavaliacao = 2131428045;
			
			// aapt resource value: 0x7f0b02ce
			public const int lay_rotas_favoritas = 2131428046;
			
			// aapt resource value: 0x7f0b02cf
			public const int lay_veiculos_favoritos = 2131428047;
			
			// aapt resource value: 0x7f0b02d0
			public const int layavaliacao = 2131428048;
			
			// aapt resource value: 0x7f0b02d1
			public const int layboardmotoristas = 2131428049;
			
			// aapt resource value: 0x7f0b02d2
			public const int layboardvoucher = 2131428050;
			
			// aapt resource value: 0x7f0b02d3
			public const int layoutCancelarPedido = 2131428051;
			
			// aapt resource value: 0x7f0b02d4
			public const int layoutDarLance = 2131428052;
			
			// aapt resource value: 0x7f0b02d5
			public const int layoutDiarioMotorista = 2131428053;
			
			// aapt resource value: 0x7f0b02d6
			public const int layoutInfoLance = 2131428054;
			
			// aapt resource value: 0x7f0b02d7
			public const int layoutInfoMeuInteresse = 2131428055;
			
			// aapt resource value: 0x7f0b02d8
			public const int layoutNavigationAcoes = 2131428056;
			
			// aapt resource value: 0x7f0b02d9
			public const int layoutRastreio = 2131428057;
			
			// aapt resource value: 0x7f0b02da
			public const int layoutRemoverInteresse = 2131428058;
			
			// aapt resource value: 0x7f0b02db
			public const int LayRotasFavoritas = 2131428059;
			
			// aapt resource value: 0x7f0b02dc
			public const int linearVeiculos = 2131428060;
			
			// aapt resource value: 0x7f0b02dd
			public const int list = 2131428061;
			
			// aapt resource value: 0x7f0b02de
			public const int lista = 2131428062;
			
			// aapt resource value: 0x7f0b02df
			public const int listaavatar = 2131428063;
			
			// aapt resource value: 0x7f0b02e0
			public const int listabuscarcotacao = 2131428064;
			
			// aapt resource value: 0x7f0b02e1
			public const int listaInteressePerfilview_lay = 2131428065;
			
			// aapt resource value: 0x7f0b02e2
			public const int listaInteressePerfilview_logo = 2131428066;
			
			// aapt resource value: 0x7f0b02e3
			public const int listaInteressePerfilview_msgs = 2131428067;
			
			// aapt resource value: 0x7f0b02e4
			public const int listaInteressePerfilview_nome = 2131428068;
			
			// aapt resource value: 0x7f0b02e5
			public const int listaInteressePerfilview_rank = 2131428069;
			
			// aapt resource value: 0x7f0b02e6
			public const int listaInteressePerfilview_rank_layout = 2131428070;
			
			// aapt resource value: 0x7f0b02e7
			public const int listarPromocoes = 2131428071;
			
			// aapt resource value: 0x7f0b02e8
			public const int listViewFretes = 2131428072;
			
			// aapt resource value: 0x7f0b02e9
			public const int liveMap = 2131428073;
			
			// aapt resource value: 0x7f0b02ea
			public const int lnlCadastrarPromocao = 2131428074;
			
			// aapt resource value: 0x7f0b02eb
			public const int lnlCtxMenu = 2131428075;
			
			// aapt resource value: 0x7f0b02ec
			public const int lnlOpcoesPreenchido = 2131428076;
			
			// aapt resource value: 0x7f0b02ed
			public const int lnlPromocoesNenhuma = 2131428077;
			
			// aapt resource value: 0x7f0b02ee
			public const int loginbotao = 2131428078;
			
			// aapt resource value: 0x7f0b02ef
			public const int logincadastrar = 2131428079;
			
			// aapt resource value: 0x7f0b02f0
			public const int logincomomotorista = 2131428080;
			
			// aapt resource value: 0x7f0b02f1
			public const int loginemail = 2131428081;
			
			// aapt resource value: 0x7f0b02f2
			public const int loginsenha = 2131428082;
			
			// aapt resource value: 0x7f0b02f3
			public const int logoEmpresa = 2131428083;
			
			// aapt resource value: 0x7f0b02f4
			public const int mensagem = 2131428084;
			
			// aapt resource value: 0x7f0b02f5
			public const int mensagens = 2131428085;
			
			// aapt resource value: 0x7f0b02f6
			public const int navbarBarIndicadorAtualizacao = 2131428086;
			
			// aapt resource value: 0x7f0b02f7
			public const int nomeUsuario = 2131428087;
			
			// aapt resource value: 0x7f0b02f8
			public const int nomeUsuario2 = 2131428088;
			
			// aapt resource value: 0x7f0b02f9
			public const int notificacoes = 2131428089;
			
			// aapt resource value: 0x7f0b02fa
			public const int placesArea = 2131428090;
			
			// aapt resource value: 0x7f0b02fb
			public const int prazo = 2131428091;
			
			// aapt resource value: 0x7f0b02fc
			public const int preco = 2131428092;
			
			// aapt resource value: 0x7f0b02fd
			public const int primeiroNome = 2131428093;
			
			// aapt resource value: 0x7f0b02fe
			public const int quartaEstrelaBrancaPreta = 2131428094;
			
			// aapt resource value: 0x7f0b02ff
			public const int radioGroupRespCarga = 2131428095;
			
			// aapt resource value: 0x7f0b0300
			public const int radioGroupRespDescarga = 2131428096;
			
			// aapt resource value: 0x7f0b0301
			public const int radioGroupRespSeguro = 2131428097;
			
			// aapt resource value: 0x7f0b0302
			public const int reais = 2131428098;
			
			// aapt resource value: 0x7f0b0303
			public const int recuperarCompra = 2131428099;
			
			// aapt resource value: 0x7f0b0304
			public const int row_vigencia = 2131428100;
			
			// aapt resource value: 0x7f0b0305
			public const int Screen_ListarTrajetos_ResultItem_TextCarga = 2131428101;
			
			// aapt resource value: 0x7f0b0306
			public const int Screen_ListarTrajetos_ResultItem_TextData = 2131428102;
			
			// aapt resource value: 0x7f0b0307
			public const int Screen_ListarTrajetos_TextButtonCancelado = 2131428103;
			
			// aapt resource value: 0x7f0b0308
			public const int Screen_ListarTrajetos_TextButtonEmAndamento = 2131428104;
			
			// aapt resource value: 0x7f0b0309
			public const int segundaEstrelaBrancaPreta = 2131428105;
			
			// aapt resource value: 0x7f0b030a
			public const int senhaAnterior = 2131428106;
			
			// aapt resource value: 0x7f0b030b
			public const int senhaNova = 2131428107;
			
			// aapt resource value: 0x7f0b030c
			public const int SpinRotaDestino = 2131428108;
			
			// aapt resource value: 0x7f0b030d
			public const int SpinRotaOrigem = 2131428109;
			
			// aapt resource value: 0x7f0b030e
			public const int springboardlogo = 2131428110;
			
			// aapt resource value: 0x7f0b030f
			public const int springboardlogout = 2131428111;
			
			// aapt resource value: 0x7f0b0310
			public const int springboardnome = 2131428112;
			
			// aapt resource value: 0x7f0b0311
			public const int springboardnumerovoucher = 2131428113;
			
			// aapt resource value: 0x7f0b0312
			public const int springboardtitulo = 2131428114;
			
			// aapt resource value: 0x7f0b0313
			public const int tDetalhes = 2131428115;
			
			// aapt resource value: 0x7f0b0314
			public const int telefone = 2131428116;
			
			// aapt resource value: 0x7f0b0315
			public const int terceiraEstrelaBrancaPreta = 2131428117;
			
			// aapt resource value: 0x7f0b0316
			public const int textButtonSelecionadoCancelado = 2131428118;
			
			// aapt resource value: 0x7f0b0317
			public const int textButtonSelecionadoEmAndamento = 2131428119;
			
			// aapt resource value: 0x7f0b0318
			public const int texto = 2131428120;
			
			// aapt resource value: 0x7f0b0319
			public const int textoCidadeDestino = 2131428121;
			
			// aapt resource value: 0x7f0b031a
			public const int textoCidadeOrigem = 2131428122;
			
			// aapt resource value: 0x7f0b031b
			public const int textoEstadoDestino = 2131428123;
			
			// aapt resource value: 0x7f0b031c
			public const int textoEstadoOrigem = 2131428124;
			
			// aapt resource value: 0x7f0b031d
			public const int textoPrecoVoucher = 2131428125;
			
			// aapt resource value: 0x7f0b031e
			public const int textoRazaoSocialEmpresa = 2131428126;
			
			// aapt resource value: 0x7f0b031f
			public const int textViewCategoria = 2131428127;
			
			// aapt resource value: 0x7f0b0320
			public const int textViewCEPDestino = 2131428128;
			
			// aapt resource value: 0x7f0b0321
			public const int textViewCEPOrigem = 2131428129;
			
			// aapt resource value: 0x7f0b0322
			public const int textViewComplDestino = 2131428130;
			
			// aapt resource value: 0x7f0b0323
			public const int textViewComplOrigem = 2131428131;
			
			// aapt resource value: 0x7f0b0324
			public const int textViewDestino = 2131428132;
			
			// aapt resource value: 0x7f0b0325
			public const int textViewDiasLance = 2131428133;
			
			// aapt resource value: 0x7f0b0326
			public const int textViewEnderecoDestino = 2131428134;
			
			// aapt resource value: 0x7f0b0327
			public const int textViewEnderecoOrigem = 2131428135;
			
			// aapt resource value: 0x7f0b0328
			public const int textViewFormaPagamentoLance = 2131428136;
			
			// aapt resource value: 0x7f0b0329
			public const int textViewLanceValorCarga = 2131428137;
			
			// aapt resource value: 0x7f0b032a
			public const int textViewMotivo = 2131428138;
			
			// aapt resource value: 0x7f0b032b
			public const int textViewNavbarTitulo = 2131428139;
			
			// aapt resource value: 0x7f0b032c
			public const int textViewNumDestino = 2131428140;
			
			// aapt resource value: 0x7f0b032d
			public const int textViewNumOrigem = 2131428141;
			
			// aapt resource value: 0x7f0b032e
			public const int textViewObservacaoLance = 2131428142;
			
			// aapt resource value: 0x7f0b032f
			public const int textViewOrigem = 2131428143;
			
			// aapt resource value: 0x7f0b0330
			public const int textViewPrecoLance = 2131428144;
			
			// aapt resource value: 0x7f0b0331
			public const int textViewRankingLance = 2131428145;
			
			// aapt resource value: 0x7f0b0332
			public const int textViewResponsavelCarga = 2131428146;
			
			// aapt resource value: 0x7f0b0333
			public const int textViewResponsavelDescarga = 2131428147;
			
			// aapt resource value: 0x7f0b0334
			public const int textViewResponsavelSeguro = 2131428148;
			
			// aapt resource value: 0x7f0b0335
			public const int textViewTipoCarga = 2131428149;
			
			// aapt resource value: 0x7f0b0336
			public const int textViewTipoCargaDados = 2131428150;
			
			// aapt resource value: 0x7f0b0337
			public const int textViewTipoCargaLance = 2131428151;
			
			// aapt resource value: 0x7f0b0338
			public const int textViewTitulo = 2131428152;
			
			// aapt resource value: 0x7f0b0339
			public const int textViewValorCarga = 2131428153;
			
			// aapt resource value: 0x7f0b033a
			public const int titulo = 2131428154;
			
			// aapt resource value: 0x7f0b033b
			public const int topbar_title = 2131428155;
			
			// aapt resource value: 0x7f0b033c
			public const int tPagamento = 2131428156;
			
			// aapt resource value: 0x7f0b033d
			public const int tPrazo = 2131428157;
			
			// aapt resource value: 0x7f0b033e
			public const int tPreco = 2131428158;
			
			// aapt resource value: 0x7f0b033f
			public const int tPreco2 = 2131428159;
			
			// aapt resource value: 0x7f0b0340
			public const int tPreco3 = 2131428160;
			
			// aapt resource value: 0x7f0b0341
			public const int tPreco4 = 2131428161;
			
			// aapt resource value: 0x7f0b0342
			public const int tPreco5 = 2131428162;
			
			// aapt resource value: 0x7f0b0343
			public const int tvLayoutItemFreteTipo = 2131428163;
			
			// aapt resource value: 0x7f0b0344
			public const int TxtAltura = 2131428164;
			
			// aapt resource value: 0x7f0b0345
			public const int txtBuscar = 2131428165;
			
			// aapt resource value: 0x7f0b0346
			public const int TxtCidadeDestino = 2131428166;
			
			// aapt resource value: 0x7f0b0347
			public const int TxtCidadeOrigem = 2131428167;
			
			// aapt resource value: 0x7f0b0348
			public const int TxtComprimento = 2131428168;
			
			// aapt resource value: 0x7f0b0349
			public const int txtDataCard = 2131428169;
			
			// aapt resource value: 0x7f0b034a
			public const int TxtDataChegada = 2131428170;
			
			// aapt resource value: 0x7f0b034b
			public const int TxtDataExpiracao = 2131428171;
			
			// aapt resource value: 0x7f0b034c
			public const int TxtDataSaida = 2131428172;
			
			// aapt resource value: 0x7f0b034d
			public const int txtDiasAtrasCard = 2131428173;
			
			// aapt resource value: 0x7f0b034e
			public const int txtDiasCard = 2131428174;
			
			// aapt resource value: 0x7f0b034f
			public const int TxtEsqueciEmail = 2131428175;
			
			// aapt resource value: 0x7f0b0350
			public const int TxtHistoriaCadastro = 2131428176;
			
			// aapt resource value: 0x7f0b0351
			public const int TxtHoraExpiracao = 2131428177;
			
			// aapt resource value: 0x7f0b0352
			public const int TxtInfoAdicional = 2131428178;
			
			// aapt resource value: 0x7f0b0353
			public const int TxtLabelAltura = 2131428179;
			
			// aapt resource value: 0x7f0b0354
			public const int TxtLabelComprimento = 2131428180;
			
			// aapt resource value: 0x7f0b0355
			public const int TxtLabelLargura = 2131428181;
			
			// aapt resource value: 0x7f0b0356
			public const int TxtLabelPesoCarga = 2131428182;
			
			// aapt resource value: 0x7f0b0357
			public const int TxtLabelValorCarga = 2131428183;
			
			// aapt resource value: 0x7f0b0358
			public const int TxtLargura = 2131428184;
			
			// aapt resource value: 0x7f0b0359
			public const int TxtMinutoExpiracao = 2131428185;
			
			// aapt resource value: 0x7f0b035a
			public const int TxtMotoristaVoucherCod = 2131428186;
			
			// aapt resource value: 0x7f0b035b
			public const int TxtMotoristaVoucherSenha = 2131428187;
			
			// aapt resource value: 0x7f0b035c
			public const int txtOrigemDestinoCard = 2131428188;
			
			// aapt resource value: 0x7f0b035d
			public const int txtPerson = 2131428189;
			
			// aapt resource value: 0x7f0b035e
			public const int TxtPesoCarga = 2131428190;
			
			// aapt resource value: 0x7f0b035f
			public const int txtPrecoCard = 2131428191;
			
			// aapt resource value: 0x7f0b0360
			public const int txtStatusDiasCard = 2131428192;
			
			// aapt resource value: 0x7f0b0361
			public const int TxtTitulo = 2131428193;
			
			// aapt resource value: 0x7f0b0362
			public const int txtTitulo = 2131428194;
			
			// aapt resource value: 0x7f0b0363
			public const int TxtTituloOferta = 2131428195;
			
			// aapt resource value: 0x7f0b0364
			public const int TxtUfDestino = 2131428196;
			
			// aapt resource value: 0x7f0b0365
			public const int TxtUfOrigem = 2131428197;
			
			// aapt resource value: 0x7f0b0366
			public const int TxtValorCarga = 2131428198;
			
			// aapt resource value: 0x7f0b0367
			public const int TxtValorPreco = 2131428199;
			
			// aapt resource value: 0x7f0b0368
			public const int TxtVoucher = 2131428200;
			
			// aapt resource value: 0x7f0b0369
			public const int txv_antt = 2131428201;
			
			// aapt resource value: 0x7f0b036a
			public const int txv_avaliacoesanteriores_notfound = 2131428202;
			
			// aapt resource value: 0x7f0b036b
			public const int txv_email = 2131428203;
			
			// aapt resource value: 0x7f0b036c
			public const int txv_expiracao = 2131428204;
			
			// aapt resource value: 0x7f0b036d
			public const int txv_historia_empresa = 2131428205;
			
			// aapt resource value: 0x7f0b036e
			public const int txv_nome_completo = 2131428206;
			
			// aapt resource value: 0x7f0b036f
			public const int txv_nome_empresa = 2131428207;
			
			// aapt resource value: 0x7f0b0370
			public const int txv_perfil_comentario_review = 2131428208;
			
			// aapt resource value: 0x7f0b0371
			public const int txv_perfil_titulo_review = 2131428209;
			
			// aapt resource value: 0x7f0b0372
			public const int txv_subtitulo_perfil_avaliando = 2131428210;
			
			// aapt resource value: 0x7f0b0373
			public const int txv_tel_empresa = 2131428211;
			
			// aapt resource value: 0x7f0b0374
			public const int txv_tel_prof = 2131428212;
			
			// aapt resource value: 0x7f0b0375
			public const int txv_toptitle = 2131428213;
			
			// aapt resource value: 0x7f0b0376
			public const int txvStatus = 2131428214;
			
			// aapt resource value: 0x7f0b0377
			public const int txvTituloAd = 2131428215;
			
			// aapt resource value: 0x7f0b0378
			public const int ultimaEstrelaBrancaPreta = 2131428216;
			
			// aapt resource value: 0x7f0b0379
			public const int ultimaEstrelaPatranhaBranca = 2131428217;
			
			// aapt resource value: 0x7f0b037a
			public const int ultimoNome = 2131428218;
			
			// aapt resource value: 0x7f0b037b
			public const int widthGeralDoFundo = 2131428219;
			
			// Not looked up by the code: the ids of the third radio button (TipoResponsavel.Negociar)
			// of each RadioGroup in layout AbrirCotacao, beside the designer's two per group.
			
			// aapt resource value: 0x7f0b037c
			public const int radioOfertaResponsavelEmbarqueNegociar = 2131428220;
			
			// aapt resource value: 0x7f0b037d
			public const int radioOfertaResponsavelDesembarqueNegociar = 2131428221;
			
			// aapt resource value: 0x7f0b037e
			public const int radioOfertaResponsavelSeguroNegociar = 2131428222;
			
		}

		public partial class Layout {
			
			// aapt resource value: 0x7f030056
			public const int AbrirCotacao = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int cad_veiculos = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int CadastroFormularioView = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int CadastroHistoriaAct = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int CadastroRotasFavoritasAct = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int CadastroTipocontaView = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int config = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int ContaExpirada = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int cotacoes = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int DarLanceCotacaoAct = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int DetalheCotacao = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int editar_historia = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int em_breve = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int EscolherTipoFrete = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int EsqueciSenhaAct = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int FinalizarViagemAct = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int frag_veiculo = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int Frm_AbrirPromocao = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int Frm_Sobre = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int grupo_cotacao = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int item_autocomplete_cidade = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int item_cotacao = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int LayoutListItemFrete = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int linha_interesse = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int LoginView = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int MensagensAct = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int MotoristaLoginAct = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int Notificacoes = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int PromocoesAct = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int PromocoesPromocao = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int PromocoesSecao = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int recycler_item_reviewrecebida = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int RegistrarTrajetoAct = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int RotasFavoritasViewItem = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int Row_Notificacao = 2130903160;
			
			// aapt resource value: 0x7f030079
			public const int Row_Notificacao_Secao = 2130903161;
			
			// aapt resource value: 0x7f03007a
			public const int RwMensagem = 2130903162;
			
			// aapt resource value: 0x7f03007b
			public const int RwMensagemOutro = 2130903163;
			
			// aapt resource value: 0x7f03007c
			public const int Screen_ListarTrajetos = 2130903164;
			
			// aapt resource value: 0x7f03007d
			public const int Screen_ListarTrajetos_ResultItem = 2130903165;
			
			// aapt resource value: 0x7f03007e
			public const int Screen_MapaTrajeto = 2130903166;
			
			// aapt resource value: 0x7f03007f
			public const int SpinItem = 2130903167;
			
			// aapt resource value: 0x7f030080
			public const int SplashScreenView = 2130903168;
			
			// aapt resource value: 0x7f030081
			public const int SpringboardView = 2130903169;
			
			// aapt resource value: 0x7f030082
			public const int TrocarSenha = 2130903170;
			
		}

		public partial class String {
			
			// aapt resource value: 0x7f050163
			public const int aguardeUmInstante = 2131034467;
			
			// aapt resource value: 0x7f050164
			public const int ajudarFiltroEnviarEmail = 2131034468;
			
			// aapt resource value: 0x7f050165
			public const int alertconfirm_btn_canc = 2131034469;
			
			// aapt resource value: 0x7f050166
			public const int alertconfirm_btn_conf = 2131034470;
			
			// aapt resource value: 0x7f050167
			public const int alertconfirm_title_comm = 2131034471;
			
			// aapt resource value: 0x7f050168
			public const int alertconfirm_title_semm = 2131034472;
			
			// aapt resource value: 0x7f050169
			public const int assinaturaValidaMensagem = 2131034473;
			
			// aapt resource value: 0x7f05016a
			public const int assinaturaValidaTitulo = 2131034474;
			
			// aapt resource value: 0x7f05016b
			public const int atualizandoSeuStatus = 2131034475;
			
			// aapt resource value: 0x7f05016c
			public const int batata = 2131034476;
			
			// aapt resource value: 0x7f05016d
			public const int cadastro = 2131034477;
			
			// aapt resource value: 0x7f05016e
			public const int cadastro_registrar = 2131034478;
			
			// aapt resource value: 0x7f05016f
			public const int config_toptitle = 2131034479;
			
			// aapt resource value: 0x7f050170
			public const int enviar_recibo = 2131034480;
			
			// aapt resource value: 0x7f050171
			public const int erroCompraMensagem = 2131034481;
			
			// aapt resource value: 0x7f050172
			public const int erroCompraTitulo = 2131034482;
			
			// aapt resource value: 0x7f050173
			public const int esqueci_senha = 2131034483;
			
			// aapt resource value: 0x7f050174
			public const int expira_hoje = 2131034484;
			
			// aapt resource value: 0x7f050175
			public const int formato_forma_pagamento2 = 2131034485;
			
			// aapt resource value: 0x7f050176
			public const int listar_suasRotasQtdeKm = 2131034486;
			
			// aapt resource value: 0x7f050177
			public const int minhas_promocoes = 2131034487;
			
			// aapt resource value: 0x7f050178
			public const int navbarTitleAbrirCotacao = 2131034488;
			
			// aapt resource value: 0x7f050179
			public const int navbarTitleTipoFrete = 2131034489;
			
			// aapt resource value: 0x7f05017a
			public const int novo_voucher = 2131034490;
			
			// aapt resource value: 0x7f05017b
			public const int oferta_pendente_time_amanha = 2131034491;
			
			// aapt resource value: 0x7f05017c
			public const int oferta_pendente_time_hoje = 2131034492;
			
			// aapt resource value: 0x7f05017d
			public const int oferta_pendente_time_ontem = 2131034493;
			
			// aapt resource value: 0x7f05017e
			public const int oferta_pendente_time_passado = 2131034494;
			
			// aapt resource value: 0x7f05017f
			public const int oferta_pendente_time_restante = 2131034495;
			
			// aapt resource value: 0x7f050180
			public const int perfil = 2131034496;
			
			// aapt resource value: 0x7f050181
			public const int perfil_msg_premium_acessarreviews = 2131034497;
			
			// aapt resource value: 0x7f050182
			public const int perfil_toptitle = 2131034498;
			
			// aapt resource value: 0x7f050183
			public const int Screen_ListarTrajetos_Titulo = 2131034499;
			
			// aapt resource value: 0x7f050184
			public const int Screen_MapaTrajeto_Titulo = 2131034500;
			
			// aapt resource value: 0x7f050185
			public const int springboardvindodenovo = 2131034501;
			
			// aapt resource value: 0x7f050186
			public const int suasColetas = 2131034502;
			
			// aapt resource value: 0x7f050187
			public const int suasCotacoes = 2131034503;
			
			// aapt resource value: 0x7f050188
			public const int TextConfirmarOpenWeb = 2131034504;
			
			// aapt resource value: 0x7f050189
			public const int TextNaoOpenWeb = 2131034505;
			
			// aapt resource value: 0x7f05018a
			public const int TextSimOpenWeb = 2131034506;
			
			// aapt resource value: 0x7f05018b
			public const int titulo_dar_lance = 2131034507;
			
			// aapt resource value: 0x7f05018c
			public const int TituloAbrirPromocao = 2131034508;
			
			// aapt resource value: 0x7f05018d
			public const int TituloSobre = 2131034509;
			
			// aapt resource value: 0x7f05018e
			public const int trocar_senha_titulo = 2131034510;
			
			// aapt resource value: 0x7f05018f
			public const int TxtAbrirCotacao = 2131034511;
			
			// aapt resource value: 0x7f050190
			public const int TxtAbrirCotacaoDependencia = 2131034512;
			
			// aapt resource value: 0x7f050191
			public const int TxtAtributoAlturaPromocao = 2131034513;
			
			// aapt resource value: 0x7f050192
			public const int TxtAtributoComprimentoPromocao = 2131034514;
			
			// aapt resource value: 0x7f050193
			public const int TxtAtributoLabelPesoPromocao = 2131034515;
			
			// aapt resource value: 0x7f050194
			public const int TxtAtributoLarguraPromocao = 2131034516;
			
			// aapt resource value: 0x7f050195
			public const int TxtAtributoPesoPromocao = 2131034517;
			
			// aapt resource value: 0x7f050196
			public const int TxtAtributoTituloPromocao = 2131034518;
			
			// aapt resource value: 0x7f050197
			public const int TxtAtributoValorPromocao = 2131034519;
			
			// aapt resource value: 0x7f050198
			public const int TxtDescricaoNulo = 2131034520;
			
			// aapt resource value: 0x7f050199
			public const int veiculos = 2131034521;
			
			// aapt resource value: 0x7f05019a
			public const int vencimento = 2131034522;
			
			// aapt resource value: 0x7f05019b
			public const int voltar_notificacoes = 2131034523;
			
			// aapt resource value: 0x7f05019c
			public const int voucher = 2131034524;
			
		}
	}
}
#pragma warning restore 1591
