/*
 * Lists the statuses an offer can hold, each pinned to an explicit number from 1 to 32 with no
 * gaps.
 */
namespace br.com.lanraro.fretefacil.model
{
    /// <summary>
    /// Numeric values may be stored or sent, so keep them stable.
    /// </summary>
    public enum Status
    {
        Aberto = 1,
        CanceladaPreInicio = 2,
        CanceladaPosInicio = 3,
        /// <summary>
        /// StatusTrajeto.Entregue and StatusTrajeto.EmTrajeto reuse 4 and 6, so changing either
        /// value breaks casts between the two enums.
        /// </summary>
        Entregue = 4,
        Expirou = 5,
        EmTrajeto = 6,
        NegocioFechado = 7,
        /// <summary>
        /// Aberta is a separate value from Aberto and EmAberto, so a comparison matches only one of
        /// them.
        /// </summary>
        Aberta = 8,
        ACEITO = 9,
        Aguardando = 10,
        Ativo = 11,
        Cancelada = 12,
        Cancelado = 13,
        CanceladoDono = 14,
        COLETA = 15,
        Concluido = 16,
        CONFIRMADO = 17,
        COTACAO = 18,
        EM_TRANSPORTE = 19,
        EmAberto = 20,
        EMBARCADOR_ACEITOU = 21,
        Encerrado = 22,
        EscolhidoOutro = 23,
        Expirada = 24,
        Expirado = 25,
        Fechada = 26,
        Fechado = 27,
        NAO_DISPUTADO = 28,
        Pendente = 29,
        Reprovado = 30,
        Suspenso = 31,
        TRANSITO = 32
    }
}
