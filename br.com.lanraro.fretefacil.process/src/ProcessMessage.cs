/*
 * Lists the keys whose texts are looked up in MensagemServices.Mensagens to report validation
 * failures, lost connectivity and lookup misses, as the process classes do with SemConexao,
 * CompleteCEP and MensagemTextoInvalido.
 */
using br.com.lanraro.commons;
using br.com.lanraro.commons.model;

using br.com.lanraro.fretefacil.model;

using Android.Content;

namespace br.com.lanraro.fretefacil.process
{
    /// <summary>
    /// No member has an explicit value, so each takes its position from zero, SemConexao being 0
    /// and RotaDuplicado 65; inserting or reordering members shifts every later number wherever
    /// numbers rather than names are kept.
    /// </summary>
    public enum ProcessMessage
    {
        SemConexao,
        FotoInvalido,
        EmailInvalido,
        DominioEmailInvalido,
        PrimeiroNomeInvalido,
        UltimoNomeInvalido,
        SenhaInvalido,
        SenhaTamanho,
        CnpjInvalido,
        ANTTInvalido,
        HistoriaEmpresaInvalido,
        NomeFantasiaInvalido,
        RazaoSocialInvalido,
        DDDInvalido,
        TelefoneInvalido,
        DDDComercialInvalido,
        TelefoneComercialInvalido,
        DetalheInvalido,
        DetalheTamanho,
        PrecoInvalido,
        PrazoHorasInvalido,
        FormaPagamentoInvalido,
        MotivoInvalido,
        SenhaConfInvalido,
        ReviewNota,
        TipoCargaInvalido,
        EstadoInvalido,
        EstadoOrigemInvalido,
        EstadoDestinoInvalido,
        CidadeOrigemInvalido,
        CidadeDestinoInvalido,
        RuaOrigemInvalido,
        RuaDestinoInvalido,
        NumeroOrigemInvalido,
        NumeroDestinoInvalido,
        CEPOrigemInvalido,
        CEPDestinoInvalido,
        TituloInvalido,
        AlturaInvalido,
        LarguraInvalido,
        ProfundidadeInvalido,
        ValorCargaInvalido,
        PesoCargaInvalido,
        DataExpiracaoInvalido,
        DataExpiracaoHoje,
        DataExpiracaoPassado,
        DataSaidaInvalido,
        DataSaidaHoje,
        DataSaidaPassado,
        DataChegadaHoje,
        DataChegadaInvalido,
        VoucherInvalido,
        GPSInvalido,
        UsuarioInvalido,
        MensagemTextoInvalido,
        PushIdInvalido,
        RotaOrigemInvalido,
        RotaDestinoInvalido,
        TipoFreteInvalido,
        /// <summary>
        /// Returned by CarregarCep when the code has fewer than nine characters.
        /// </summary>
        CompleteCEP,
        VoucherNomeInvalido,
        RazaoSocialPesquisaInvalido,
        EmpresaSelecionadaInvalido,
        GeoLocalizacaoOrigemNaoEncontrado,
        GeoLocalizacaoDestinoNaoEncontrado,
        RotaDuplicado
    }
}
