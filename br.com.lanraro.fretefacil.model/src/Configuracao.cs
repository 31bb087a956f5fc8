/*
 * Holds one pair of Boolean flags per event, an Email flag and a Push flag, so each kind of event
 * can be switched on or off separately for each channel. The constructor sets nothing, so every
 * flag starts false. Usuario keeps one instance in its Configuracao property, and
 * ConfiguracaoOperationRequest and ConfiguracaoResponse carry it.
 */
using System;

namespace br.com.lanraro.fretefacil.model
{
    public class Configuracao
    {
        public Configuracao ()
        {
        }

        public Boolean EmailNovoLance { get; set; }

        public Boolean PushNovoLance { get; set; }

        public Boolean EmailCotacaoExpirou { get; set; }

        public Boolean PushCotacaoExpirou { get; set; }

        public Boolean EmailPromocaoExpirou { get; set; }

        public Boolean PushPromocaoExpirou { get; set; }

        public Boolean EmailNovaMensagem { get; set; }

        public Boolean PushNovaMensagem { get; set; }

        public Boolean EmailRecebeuAvaliacao { get; set; }

        public Boolean PushRecebeuAvaliacao { get; set; }

        public Boolean EmailNovaPropostaPromocao { get; set; }

        public Boolean PushNovaPropostaPromocao { get; set; }

        public Boolean EmailNegocioFechado { get; set; }

        public Boolean PushNegocioFechado { get; set; }

        public Boolean EmailCargaEntregue { get; set; }

        public Boolean PushCargaEntregue { get; set; }

        /// <summary>
        /// The cancelled-after-deal event has separate pairs for quotations and for promotions.
        /// </summary>
        public Boolean EmailCotacaoCanceladaAposNegocioFechado { get; set; }

        public Boolean PushCotacaoCanceladaAposNegocioFechado { get; set; }

        public Boolean EmailPromocaoCanceladaAposNegocioFechado { get; set; }

        public Boolean PushPromocaoCanceladaAposNegocioFechado { get; set; }

        public Boolean EmailIniciouTrajeto { get; set; }

        public Boolean PushIniciouTrajeto { get; set; }

        /// <summary>
        /// Last pair; each event needs both an Email and a Push property.
        /// </summary>
        public Boolean EmailNovaCotacaoCompativel { get; set; }

        public Boolean PushNovaCotacaoCompativel { get; set; }

    }
}
