/*
 * Holds the Portuguese display texts the process layer shows to users and adds a few small
 * formatting helpers. Three public lookup tables map enum values to text: validation and error
 * messages, freight and vehicle kinds, and notification actions. The static constructor builds all
 * three once, before any member is first used. Each table is filled only through the matching
 * Adicionar overload, which inserts or replaces, so when a key is added twice the later text wins.
 * TipoMoedaToString, StatusToString and the DateTime extension FormatarDataHojeOntem are
 * independent of the tables and return their text directly.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using br.com.lanraro.fretefacil.model;

namespace br.com.lanraro.fretefacil.process
{
    /// <summary>
    /// The class is static so that FormatarDataHojeOntem below can be declared as an extension
    /// method on DateTime.
    /// </summary>
    public static class MensagemServices
    {
        /// <summary>
        /// Maps each ProcessMessage to its user-facing text. Only keys added in
        /// IniciarProcessMessage have an entry. The Dictionary behind it throws
        /// KeyNotFoundException when indexed with a missing key, so TryGetValue is the way to read
        /// a key that may not be there. The setter is private, but the dictionary itself can still
        /// be changed through Adicionar.
        /// </summary>
        public static IDictionary<ProcessMessage, String> Mensagens { get; private set; }

        /// <summary>
        /// Labels for TipoFrete values. Many keys share the same text ("Secos", "20 pés",
        /// "Graneleiro" and so on), so a label does not identify its key and the table cannot be
        /// reversed.
        /// </summary>
        public static IDictionary<TipoFrete, String> TipoFreteTexto { get; private set; }

        /// <summary>
        /// Titles for TipoAcao values. The Cotacao and Promocao variants of the same event share
        /// one title, except for the Expirado, Cancelado and EmTrajeto pairs.
        /// </summary>
        public static IDictionary<TipoAcao, String> TipoAcaoTexto { get; private set; }

        /// <summary>
        /// Runs once, before the first access to any member of the class. Each Iniciar method
        /// creates its own dictionary before it adds entries, so the three calls do not depend on
        /// one another's order.
        /// </summary>
        static MensagemServices()
        {
            IniciarProcessMessage();
            IniciarTipoFreteMessage();
            IniciarTipoAcaoMessage();
        }

        private static void IniciarProcessMessage()
        {
            // Must be assigned before the first Adicionar call below. That overload reads
            // Mensagens, and calling it while the property is still null would throw.
            Mensagens = new Dictionary<ProcessMessage, string>();

            Adicionar(ProcessMessage.SemConexao, "Não foi possível obter os dados do servidor. Verifique sua conexão e tente novamente mais tarde");
            Adicionar(ProcessMessage.DominioEmailInvalido, "Você deve usar o e-mail da sua empresa. Em caso de dúvidas, entre em contato.");
            Adicionar(ProcessMessage.FotoInvalido, "Foto obrigatória.");
            Adicionar(ProcessMessage.EmailInvalido, "E-mail inválido.");
            Adicionar(ProcessMessage.PrimeiroNomeInvalido, "Primeiro nome inválido.");
            Adicionar(ProcessMessage.UltimoNomeInvalido, "Último nome inválido.");
            Adicionar(ProcessMessage.SenhaInvalido, "Senha inválida.");
            // Limits written into these texts, such as 6 characters here, 70 for Detalhe and 3
            // letters for the search messages, are only wording. Nothing in this class checks
            // them, so a changed limit must be updated here by hand.
            Adicionar(ProcessMessage.SenhaTamanho, "A senha precisa ter no mínimo 6 caracteres.");
            Adicionar(ProcessMessage.CnpjInvalido, "CNPJ inválido.");
            Adicionar(ProcessMessage.ANTTInvalido, "ANTT inválido.");
            Adicionar(ProcessMessage.NomeFantasiaInvalido, "Nome fantasia inválido.");
            Adicionar(ProcessMessage.RazaoSocialInvalido, "Razão social inválida.");
            Adicionar(ProcessMessage.HistoriaEmpresaInvalido, "História de empresa não pode ser vazio.");
            Adicionar(ProcessMessage.DDDInvalido, "DDD inválido.");
            Adicionar(ProcessMessage.TelefoneInvalido, "Telefone inválido.");
            Adicionar(ProcessMessage.DDDComercialInvalido, "DDD comercial inválido.");
            Adicionar(ProcessMessage.TelefoneComercialInvalido, "Telefone comercial inválido.");
            Adicionar(ProcessMessage.DetalheInvalido, "Detalhe inválido.");
            Adicionar(ProcessMessage.DetalheTamanho, "Detalhe pode ter no máximo 70 caracteres.");
            Adicionar(ProcessMessage.PrecoInvalido, "Preço precisa ser maior do que 0.");
            Adicionar(ProcessMessage.PrazoHorasInvalido, "Prazo precisa ser maior do que 0.");
            Adicionar(ProcessMessage.MotivoInvalido, "Motivo do cancelamento inválido.");
            Adicionar(ProcessMessage.SenhaConfInvalido, "Senha de confirmação incorreta.");
            Adicionar(ProcessMessage.ReviewNota, "Favor escolher uma nota para avaliação.");
            Adicionar(ProcessMessage.TipoCargaInvalido, "Tipo de carga inválido.");
            Adicionar(ProcessMessage.EstadoInvalido, "Estado inválido.");
            Adicionar(ProcessMessage.EstadoOrigemInvalido, "Estado de origem inválido."); 
            Adicionar(ProcessMessage.EstadoDestinoInvalido, "Estado de destino inválido.");
            Adicionar(ProcessMessage.CidadeOrigemInvalido, "Cidade de origem inválida.");
            Adicionar(ProcessMessage.CidadeDestinoInvalido, "Cidade de destino inválida.");
            Adicionar(ProcessMessage.RuaOrigemInvalido, "Endereço de origem inválido.");
            Adicionar(ProcessMessage.RuaDestinoInvalido, "Endereço de destino inválido.");
            Adicionar(ProcessMessage.NumeroOrigemInvalido, "Número de origem inválido.");
            Adicionar(ProcessMessage.NumeroDestinoInvalido, "Número de destino inválido.");
            Adicionar(ProcessMessage.CEPOrigemInvalido, "CEP origem inválido.");
            Adicionar(ProcessMessage.CEPDestinoInvalido, "CEP destino inválido.");
            Adicionar(ProcessMessage.TituloInvalido, "Título inválido.");
            Adicionar(ProcessMessage.AlturaInvalido, "Altura inválida.");
            Adicionar(ProcessMessage.LarguraInvalido, "Largura inválida.");
            Adicionar(ProcessMessage.ProfundidadeInvalido, "Comprimento inválido.");
            Adicionar(ProcessMessage.PesoCargaInvalido, "Peso da carga inválido.");
            Adicionar(ProcessMessage.ValorCargaInvalido, "Valor da carga inválido.");
            Adicionar(ProcessMessage.DataExpiracaoInvalido, "Data de respota inválida.");
            Adicionar(ProcessMessage.DataSaidaInvalido, "Data de saída inválida.");
            Adicionar(ProcessMessage.DataExpiracaoHoje, "Data de resposta não pode ser no passado.");
            Adicionar(ProcessMessage.DataSaidaHoje, "Data de saída não pode ser no passado.");
            Adicionar(ProcessMessage.DataChegadaHoje, "Data de prazo de entrega não pode ser no passado.");
            Adicionar(ProcessMessage.DataExpiracaoPassado, "Data para resposta tem que ser menor do que data de saída.");
            Adicionar(ProcessMessage.DataSaidaPassado, "Data de saída tem que ser menor do que data de entrega.");
            Adicionar(ProcessMessage.DataChegadaInvalido, "Data de chegada inválida.");
            Adicionar(ProcessMessage.VoucherInvalido, "Voucher inválido.");
            Adicionar(ProcessMessage.GPSInvalido, "GPS inválido.");
            Adicionar(ProcessMessage.UsuarioInvalido, "Usuário inválido.");
            Adicionar(ProcessMessage.MensagemTextoInvalido, "Mensagem não pode ser vazio.");
            Adicionar(ProcessMessage.PushIdInvalido, "Id do push inválido");
            Adicionar(ProcessMessage.FormaPagamentoInvalido, "Forma de pagamento inválido");
            Adicionar(ProcessMessage.RotaOrigemInvalido, "Origem da rota inválido");
            Adicionar(ProcessMessage.RotaDestinoInvalido, "Destino da rota inválido");
            Adicionar(ProcessMessage.TipoFreteInvalido, "Tipo de Veículo inválido");
            Adicionar(ProcessMessage.CompleteCEP, "Complete o CEP");
            Adicionar(ProcessMessage.RotaDuplicado, "Rotas duplicados, remova rotas duplicados.");
            Adicionar(ProcessMessage.VoucherNomeInvalido, "Voucher/nome inválido, use pelo menos 3 letras.");
            Adicionar(ProcessMessage.EmpresaSelecionadaInvalido, "Empresa selecionada inválida");
            Adicionar(ProcessMessage.RazaoSocialPesquisaInvalido, "Razão social inválido, use pelo menos 3 letras.");
            Adicionar(ProcessMessage.GeoLocalizacaoOrigemNaoEncontrado, "Geolocalização do endereço origem não foi encontrado. Verifique se o endereço é válido.");
            Adicionar(ProcessMessage.GeoLocalizacaoDestinoNaoEncontrado, "Geolocalização do endereço destino não foi encontrado. Verifique se o endereço é válido.");
        }

        private static void IniciarTipoFreteMessage()
        {
            // Created before any Adicionar(TipoFrete, …) call, for the same reason as Mensagens
            // above.
            TipoFreteTexto = new Dictionary<TipoFrete, string>();

            Adicionar(TipoFrete.Frete, "Frete");
            Adicionar(TipoFrete.Rodoviario, "Rodoviário");
            Adicionar(TipoFrete.Maritimo, "Marítimo");
            // The type PromocaoProcess.CadastrarPromocaoFechada gives every voucher.
            Adicionar(TipoFrete.OS, "OS");

            Adicionar(TipoFrete.RodoviarioFracionado, "Fracionado");
            Adicionar(TipoFrete.RodoviarioLotacao, "Lotação");

            Adicionar(TipoFrete.MaritimoContainer, "Container");
            Adicionar(TipoFrete.MaritimoSecos, "Secos");
            Adicionar(TipoFrete.MaritimoRefrigerado, "Refrigerado");

            Adicionar(TipoFrete.MaritimoContainerVinte, "20 pés");
            Adicionar(TipoFrete.MaritimoContainerQuarenta, "40 pés");
            Adicionar(TipoFrete.MaritimoContainerOpenTop, "Open top");

            Adicionar(TipoFrete.MaritimoSecosVinte, "20 pés");
            Adicionar(TipoFrete.MaritimoSecosQuarenta, "40 pés");

            Adicionar(TipoFrete.Aereo, "Aéreo");
            Adicionar(TipoFrete.AereoFracionado, "Fracionado");
            Adicionar(TipoFrete.AereoLotacao, "Lotação");
            Adicionar(TipoFrete.AereoLotacaoFracionado, "Fracionado");

            Adicionar(TipoFrete.AereoVUC, "VUC");
            Adicionar(TipoFrete.AereoTrs4_8, "3/4");
            Adicionar(TipoFrete.AereoToco, "TOCO");

            Adicionar(TipoFrete.RodoviarioLotacaoMudanca, "Mudança");
            Adicionar(TipoFrete.RodoviarioLotacaoTruck, "Truck até 12t");
            Adicionar(TipoFrete.RodoviarioLotacaoCarreta, "Carreta até 25t");
            Adicionar(TipoFrete.RodoviarioLotacaoCarretaTrintaseis, "Carreta até 36t");
            Adicionar(TipoFrete.RodoviarioLotacaoBitrem, "Bi trem/Rodo trem");
            Adicionar(TipoFrete.RodoviarioLotacaoContainer, "Container");
            Adicionar(TipoFrete.RodoviarioLotacaoSeco, "Secos");
            Adicionar(TipoFrete.RodoviarioLotacaoRefrigerado, "Refrigerado");

            Adicionar(TipoFrete.RodoviarioLotacaoSecoVinte, "Secos");
            Adicionar(TipoFrete.RodoviarioLotacaoRefrigeradoVinte, "Refrigerado");

            Adicionar(TipoFrete.RodoviarioLotacaoSecoVintequatro, "Secos");
            Adicionar(TipoFrete.RodoviarioLotacaoRefrigeradoVintequatro, "Refrigerado");

            // This is the first entry for AereoLotacaoSeco, with "Secos". A second entry further
            // down replaces it.
            Adicionar(TipoFrete.AereoLotacaoSeco, "Secos");
            Adicionar(TipoFrete.RodoviarioLotacaoSecoCinquenta, "Secos");
            Adicionar(TipoFrete.RodoviarioLotacaoRefrigeradoCinquenta, "Refrigerado");
            Adicionar(TipoFrete.RodoviarioLotacaoSecoSessenta, "Secos");
            Adicionar(TipoFrete.RodoviarioLotacaoRefrigeradoSessenta, "Refrigerado");
            Adicionar(TipoFrete.RodoviarioLotacaoSecoSetenta, "Secos");
            Adicionar(TipoFrete.RodoviarioLotacaoRefrigeradoSetenta, "Refrigerado");
            Adicionar(TipoFrete.RodoviarioLotacaoSecoOitenta, "Secos");
            Adicionar(TipoFrete.RodoviarioLotacaoRefrigeradoOitenta, "Refrigerado");
            Adicionar(TipoFrete.RodoviarioLotacaoSecoNoventa, "Secos");
            Adicionar(TipoFrete.RodoviarioLotacaoRefrigeradoNoventa, "Refrigerado");

            Adicionar(TipoFrete.RodoviarioLotacaoEspecializadoGraneleiro , "Graneleiro");
            Adicionar(TipoFrete.RodoviarioLotacaoEspecializadoBugPorta , "Bug porta container");
            Adicionar(TipoFrete.RodoviarioLotacaoEspecializadoCacamba , "Caçamba");
            Adicionar(TipoFrete.RodoviarioLotacaoEspecializadoGradebaixa , "Grade baixa");
            Adicionar(TipoFrete.RodoviarioLotacaoEspecializadoMunk , "Munk");
            Adicionar(TipoFrete.RodoviarioLotacaoEspecializadoPrancha , "Prancha");
            Adicionar(TipoFrete.RodoviarioLotacaoEspecializadoSilo , "Silo");
            Adicionar(TipoFrete.RodoviarioLotacaoEspecializadoTanque , "Tanque");
            Adicionar(TipoFrete.RodoviarioLotacaoEspecializadoBau, "Baú");
            Adicionar(TipoFrete.RodoviarioLotacaoEspecializadoSider, "Sider");

            Adicionar(TipoFrete.RodoviarioLotacaoSupergraneleiro, "Graneleiro");
            Adicionar(TipoFrete.RodoviarioLotacaoSuperbugporta, "Bug porta container");
            Adicionar(TipoFrete.RodoviarioLotacaoSupercacamba, "Caçamba");
            Adicionar(TipoFrete.RodoviarioLotacaoSupergradebaixa, "Grade baixa");
            Adicionar(TipoFrete.RodoviarioLotacaoSupermunk, "Munk");
            Adicionar(TipoFrete.RodoviarioLotacaoSuperprancha, "Prancha");
            Adicionar(TipoFrete.RodoviarioLotacaoSupersilo, "Silo");
            Adicionar(TipoFrete.RodoviarioLotacaoSupertanque, "Tanque");
            Adicionar(TipoFrete.RodoviarioLotacaoSuperbau, "Baú");
            Adicionar(TipoFrete.RodoviarioLotacaoSupersider, "Sider");

            Adicionar(TipoFrete.AereoFracionadoGraneleiro, "Graneleiro");
            Adicionar(TipoFrete.AereoFracionadoBugPorta, "Bug porta container");
            Adicionar(TipoFrete.AereoFracionadoCacamba, "Caçamba");
            Adicionar(TipoFrete.AereoFracionadoGradebaixa, "Grade baixa");
            Adicionar(TipoFrete.AereoFracionadoMunk, "Munk");
            Adicionar(TipoFrete.AereoFracionadoPrancha, "Prancha");
            Adicionar(TipoFrete.AereoFracionadoSilo, "Silo");
            Adicionar(TipoFrete.AereoFracionadoTanque, "Tanque");
            Adicionar(TipoFrete.AereoFracionadoBau, "Baú");
            Adicionar(TipoFrete.AereoFracionadoSider, "Sider");

            // AereoLotacaoSeco was already added above with "Secos". Adicionar overwrites it, so
            // "Seco" is the text that remains in the table.
            Adicionar(TipoFrete.AereoLotacaoSeco, "Seco");
            Adicionar(TipoFrete.AereoLotacaoVUC, "VUC");
            // The capacity is part of the label here ("até 8t"), while the plain AereoToco entry
            // above reads only "TOCO".
            Adicionar(TipoFrete.AereoLotacaoToco, "TOCO até 8t");
            Adicionar(TipoFrete.AereoLotacaoTrs4_8, "TRUCK até 12t");
            Adicionar(TipoFrete.AereoLotacaoTrucado, "Carreta até 25t");

            Adicionar(TipoFrete.AereoLotacaoGraneleiro, "Graneleiro");
            Adicionar(TipoFrete.AereoLotacaoBugPorta, "Bug porta container");
            Adicionar(TipoFrete.AereoLotacaoCacamba, "Caçamba");
            Adicionar(TipoFrete.AereoLotacaoGradebaixa, "Grade baixa");
            Adicionar(TipoFrete.AereoLotacaoMunk, "Munk");
            Adicionar(TipoFrete.AereoLotacaoPrancha, "Prancha");
            Adicionar(TipoFrete.AereoLotacaoSilo, "Silo");
            Adicionar(TipoFrete.AereoLotacaoTanque, "Tanque");
            Adicionar(TipoFrete.AereoLotacaoBau, "Baú");
            Adicionar(TipoFrete.AereoLotacaoSider, "Sider");

            Adicionar(TipoFrete.AereoLotacaoGraneleiroToco, "Graneleiro");
            Adicionar(TipoFrete.AereoLotacaoBugPortaToco, "Bug porta container");
            Adicionar(TipoFrete.AereoLotacaoCacambaToco, "Caçamba");
            Adicionar(TipoFrete.AereoLotacaoGradebaixaToco, "Grade baixa");
            Adicionar(TipoFrete.AereoLotacaoMunkToco, "Munk");
            Adicionar(TipoFrete.AereoLotacaoPranchaToco, "Prancha");
            Adicionar(TipoFrete.AereoLotacaoSiloToco, "Silo");
            Adicionar(TipoFrete.AereoLotacaoTanqueToco, "Tanque");
            Adicionar(TipoFrete.AereoLotacaoBauToco, "Baú");
            Adicionar(TipoFrete.AereoLotacaoSiderToco, "Sider");
            
            Adicionar(TipoFrete.AereoLotacaoGraneleiroTrs4_8, "Graneleiro");
            Adicionar(TipoFrete.AereoLotacaoBugPortaTrs4_8, "Bug porta container");
            Adicionar(TipoFrete.AereoLotacaoCacambaTrs4_8, "Caçamba");
            Adicionar(TipoFrete.AereoLotacaoGradebaixaTrs4_8, "Grade baixa");
            Adicionar(TipoFrete.AereoLotacaoMunkTrs4_8, "Munk");
            Adicionar(TipoFrete.AereoLotacaoPranchaTrs4_8, "Prancha");
            Adicionar(TipoFrete.AereoLotacaoSiloTrs4_8, "Silo");
            Adicionar(TipoFrete.AereoLotacaoTanqueTrs4_8, "Tanque");
            Adicionar(TipoFrete.AereoLotacaoBauTrs4_8, "Baú");
            Adicionar(TipoFrete.AereoLotacaoSiderTrs4_8, "Sider");
            
            Adicionar(TipoFrete.AereoLotacaoGraneleiroTrucado, "Graneleiro");
            Adicionar(TipoFrete.AereoLotacaoBugPortaTrucado, "Bug porta container");
            Adicionar(TipoFrete.AereoLotacaoCacambaTrucado, "Caçamba");
            Adicionar(TipoFrete.AereoLotacaoGradebaixaTrucado, "Grade baixa");
            Adicionar(TipoFrete.AereoLotacaoMunkTrucado, "Munk");
            Adicionar(TipoFrete.AereoLotacaoPranchaTrucado, "Prancha");
            Adicionar(TipoFrete.AereoLotacaoSiloTrucado, "Silo");
            Adicionar(TipoFrete.AereoLotacaoTanqueTrucado, "Tanque");
            Adicionar(TipoFrete.AereoLotacaoBauTrucado, "Baú");
            Adicionar(TipoFrete.AereoLotacaoSiderTrucado, "Sider");

            Adicionar(TipoFrete.AereoContainerVinte, "20 pés");
            Adicionar(TipoFrete.AereoContainerQuarenta, "40 pés");
            Adicionar(TipoFrete.AereoContainerOpenTop, "Open top");

            Adicionar(TipoFrete.AereoSecosVinte, "20 pés");
            Adicionar(TipoFrete.AereoSecosQuarenta, "40 pés");

            // The vehicle tree of ConfiguracaoProcess.ObterTipoFretes, from its root Todos.
            Adicionar(TipoFrete.Todos, "Todos");
            // These group and vehicle keys use labels that are also used elsewhere in this table
            // ("Fracionado", "Lotação", "VUC", "3/4"). Only the key tells them apart.
            Adicionar(TipoFrete.Fracionado, "Fracionado");
            Adicionar(TipoFrete.Lotacao, "Lotação");
            Adicionar(TipoFrete.Agregamento, "Agregamento");
            Adicionar(TipoFrete.Frota, "Frota");
            Adicionar(TipoFrete.Seca, "Seca");
            Adicionar(TipoFrete.Refrigerada, "Refrigerada");
            Adicionar(TipoFrete.Dedicado, "Dedicado");
            Adicionar(TipoFrete.DedicadoPesado, "Pesado");
            Adicionar(TipoFrete.DedicadoLeve, "Leve");
            Adicionar(TipoFrete.Toco, "Toco");
            Adicionar(TipoFrete.Truck, "Truck");
            Adicionar(TipoFrete.Carreta, "Carreta");
            Adicionar(TipoFrete.Vuc, "VUC");
            Adicionar(TipoFrete.Caminhão3_4, "3/4");

            // The air branch of the same tree (Aerea1 to Aerea9, their Nacional and Internacional
            // kinds and numbered sub-kinds), labelled from the member names with the parent's part
            // left out: Aerea1 "Aérea 1", Aerea1Nacional "Nacional", Aerea1Nacional3 "3".
            foreach (TipoFrete tipo in Enum.GetValues(typeof(TipoFrete)))
            {
                // Anchored pattern: "Aerea", then exactly one digit, then an optional run of
                // non-digits, then optional digits up to the end of the name. Names beginning
                // "Aereo" do not match, so the hand-written Aereo entries above keep their labels.
                // A name with two digits right after Aerea, such as Aerea10, would be read as root
                // 1 with numbered sub-kind "0".
                var nome = Regex.Match(tipo.ToString(), @"^Aerea(\d)(\D*)(\d*)$");
                // Members that do not match get no entry from this loop and keep only any label
                // added by hand above.
                if (nome.Success)
                {
                    // Picks the most specific part of the name that is present: the trailing
                    // number, then the word, and only for a bare root "Aérea " plus the digit. For
                    // example, Aerea2Internacional has an empty third group and a second group of
                    // "Internacional", so its label is "Internacional".
                    Adicionar(tipo, nome.Groups[3].Length > 0 ? nome.Groups[3].Value
                        : nome.Groups[2].Length > 0 ? nome.Groups[2].Value : "Aérea " + nome.Groups[1].Value);
                }
            }
        }

        /// <summary>
        /// Fills TipoAcaoTexto. As with the other tables, the dictionary is created first because
        /// Adicionar(TipoAcao, …) reads it.
        /// </summary>
        private static void IniciarTipoAcaoMessage()
        {
            TipoAcaoTexto = new Dictionary<TipoAcao, string>();

            Adicionar(TipoAcao.CotacaoNovoInteresse, "Novo Interesse");
            Adicionar(TipoAcao.PromocaoNovoInteresse, "Novo Interesse");
            Adicionar(TipoAcao.CotacaoExpirado, "Cotação Expirada");
            Adicionar(TipoAcao.PromocaoExpirado, "Promoção Expirada");
            Adicionar(TipoAcao.CotacaoNovaMensagem, "Nova Mensagem");
            Adicionar(TipoAcao.PromocaoNovaMensagem, "Nova Mensagem");
            Adicionar(TipoAcao.CotacaoEntregue , "Pedido Entregue");
            Adicionar(TipoAcao.PromocaoEntregue , "Pedido Entregue");
            Adicionar(TipoAcao.RecebeuAvaliacao , "Recebeu Avaliação");
            Adicionar(TipoAcao.CotacaoFechado, "Negócio Fechado");
            Adicionar(TipoAcao.PromocaoFechado, "Negócio Fechado");
            Adicionar(TipoAcao.CotacaoCancelado, "Cotação Cancelada");
            Adicionar(TipoAcao.PromocaoCancelado , "Promoção Cancelada");
            Adicionar(TipoAcao.AvaliarTransportador , "Avalie Transportador");
            Adicionar(TipoAcao.CotacaoEmTrajeto , "Cotação em Trajeto");
            Adicionar(TipoAcao.PromocaoEmTrajeto, "Promoção em Trajeto");
            Adicionar(TipoAcao.NovaCotacaoCompativel, "Nova Cotação Compatível");
        }

        /// <summary>
        /// Maps only Real to "R$" and Dolar to "U$". Any other TipoMoeda value gives an empty
        /// string rather than an exception, so a caller that puts the result in front of an amount
        /// just shows no symbol.
        /// </summary>
        public static string TipoMoedaToString(TipoMoeda moeda)
        {
            if (moeda == TipoMoeda.Real)
            {
                return "R$";
            }
            else if (moeda == TipoMoeda.Dolar)
            {
                return "U$";
            }

            return String.Empty;
        }

        /// <summary>
        /// The flag only affects EmTrajeto, Entregue and NegocioFechado. When it is false, all
        /// three become "Fechado com outro". For example, EmTrajeto with false returns "Fechado com
        /// outro", and with true returns "Em Trajeto". Aberta, Cancelada, Fechada and Expirada
        /// ignore the flag.
        /// </summary>
        public static string StatusToString(Status status, bool souDonoOuDoInteresseEscolhido)
        {
            switch (status)
            {
                case Status.Aberta: return "Aberta";
                case Status.Cancelada: return "Cancelada";
                case Status.Fechada: return "Fechada";
                case Status.EmTrajeto: return souDonoOuDoInteresseEscolhido ? "Em Trajeto" : "Fechado com outro";
                case Status.Entregue: return souDonoOuDoInteresseEscolhido ? "Entregue" : "Fechado com outro";
                case Status.Expirada: return "Expirou";
                case Status.NegocioFechado: return souDonoOuDoInteresseEscolhido ? "Negócio Fechado" : "Fechado com outro";
                // Any status not listed, including values cast from unknown integers, yields an
                // empty string.
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Inserts the text or replaces the existing one for the key, so adding a key twice never
        /// throws and the last text wins. The method is public, so code outside this class can
        /// change a message after the static constructor has run, and every later reader of
        /// Mensagens sees the change.
        /// </summary>
        public static void Adicionar(ProcessMessage tipo, string msg)
        {
            if (Mensagens.ContainsKey(tipo))
            {
                Mensagens[tipo] = msg;
            }
            else
            {
                Mensagens.Add(tipo, msg);
            }
        }

        /// <summary>
        /// Same insert-or-replace rule for TipoFreteTexto. This is what lets the second
        /// AereoLotacaoSeco entry and the generated Aerea labels override earlier ones.
        /// </summary>
        public static void Adicionar(TipoFrete tipo, string msg)
        {
            if (TipoFreteTexto.ContainsKey(tipo))
            {
                TipoFreteTexto[tipo] = msg;
            }
            else
            {
                TipoFreteTexto.Add(tipo, msg);
            }
        }

        /// <summary>
        /// Same insert-or-replace rule for TipoAcaoTexto.
        /// </summary>
        public static void Adicionar(TipoAcao tipo, string msg)
        {
            if (TipoAcaoTexto.ContainsKey(tipo))
            {
                TipoAcaoTexto[tipo] = msg;
            }
            else
            {
                TipoAcaoTexto.Add(tipo, msg);
            }
        }

        /// <summary>
        /// Extension method: called as someDate.FormatarDataHojeOntem(). It returns "Hoje, às " or
        /// "Ontem, às " for today or yesterday, and the short date for any other day, followed by
        /// the time. The value is compared with DateTime.Now as it is, and DateTime comparison
        /// ignores Kind, so a UTC value is treated as if it were local time.
        /// </summary>
        public static String FormatarDataHojeOntem(this DateTime data)
        {
            String formatada = null;

            // Compares DayOfYear and Year, which matches on the calendar day and ignores the time
            // of day. DateTime.Now is read separately on each check, so a call made right at
            // midnight can see two different days.
            if (data.DayOfYear == DateTime.Now.DayOfYear && data.Year == DateTime.Now.Year)
            {
                formatada = "Hoje, às ";
            }
            else if (data.Date == DateTime.Now.Date.AddDays(-1))
            {
                formatada = "Ontem, às ";
            }
            else
            {
                // Covers older dates and also any future date, tomorrow included. The date is
                // written in the short pattern of the current culture.
                formatada = data.ToShortDateString() + ", às ";
            }

            // Adds the time in the current culture's short pattern. For example, a value from
            // yesterday at 18:30 gives "Ontem, às 18:30" under pt-BR.
            return formatada + data.ToShortTimeString();
        }
    }
}
