/*
 * Numbers each kind of notification action from 1 to 17; most come in Cotacao and Promocao pairs,
 * and Notificacao.Acao stores one.
 */
namespace br.com.lanraro.fretefacil.model
{
	/// <summary>
	/// Tipo de notificação acionada.
	/// </summary>
    public enum TipoAcao
    {
        CotacaoNovoInteresse = 1,
        PromocaoNovoInteresse = 2,
        CotacaoExpirado = 3,
        PromocaoExpirado = 4,
        CotacaoNovaMensagem = 5,
        PromocaoNovaMensagem = 6,
        CotacaoEntregue = 7,
        PromocaoEntregue = 8,
        RecebeuAvaliacao = 9,
        CotacaoFechado = 10,
        PromocaoFechado = 11,
        CotacaoCancelado = 12,
        PromocaoCancelado = 13,
        /// <summary>
        /// AvaliarTransportador, RecebeuAvaliacao and NovaCotacaoCompativel have no Promocao
        /// counterpart.
        /// </summary>
        AvaliarTransportador = 14,
        CotacaoEmTrajeto = 15,
        PromocaoEmTrajeto = 16,
        NovaCotacaoCompativel = 17
    }
}
