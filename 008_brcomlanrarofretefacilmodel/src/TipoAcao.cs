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
        AvaliarTransportador = 14,
        CotacaoEmTrajeto = 15,
        PromocaoEmTrajeto = 16,
        /// <summary>
        /// Sent for a newly posted quote matching a user's settings.
        /// </summary>
        NovaCotacaoCompativel = 17,
        AceitarContratante = 18,
        AceitarTransportador = 19,
        CancelarOferta = 20,
        CancelarPromocao = 21,
        CotacaoBateuReview = 22,
        CotacaoCancelada = 23,
        CotacaoEncerrada = 24,
        CotacaoExpirou = 25,
        CotacaoFechada = 26,
        CotacaoNegocioFechado = 27,
        CotacaoPedidoEntregue = 28,
        CotacaoPublicada = 29,
        CotacaoVigenciaExpirada = 30,
        NaoAceitarTransportador = 31,
        PromocaoCancelada = 32,
        PromocaoEncerrada = 33,
        PromocaoExpirou = 34,
        PromocaoFechada = 35,
        PromocaoNegocioFechado = 36,
        PromocaoPedidoEntregue = 37,
        PromocaoPedidoEntregueBateuReview = 38,
        PromocaoPublicada = 39,
        PromocaoVigenciaExpirada = 40
    }
}
