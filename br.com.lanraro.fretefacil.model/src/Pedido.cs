/*
 * A Pedido is an Oferta with origin and destination addresses, the interests received and the
 * chosen one, and who answers for loading, unloading and insurance. Addresses can be filled from a
 * ViaCep lookup through SetarEnderecoOrigem or SetarEnderecoDestino, which share one private
 * helper.
 */
using System;
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{    
    public class Pedido : Oferta
    {
        public Pedido ()
        {
            Interesses = new List<InteresseEmPedido>();

            // All three responsibilities default to Embarcador.
            ResponsavelEmbarque = TipoResponsavel.Embarcador;

            ResponsavelDesembarque = TipoResponsavel.Embarcador;

            ResponsavelSeguro = TipoResponsavel.Embarcador;
        }

        /// <summary>
        /// Copies only id, author, title and status; every other member keeps constructor defaults.
        /// </summary>
        public static Pedido PedidoFromOfertaBuscaVoucher(Oferta oferta)
        {
            return new Pedido { IdOferta = oferta.IdOferta, Autor = oferta.Autor, Titulo = oferta.Titulo, Status = oferta.Status };
        }

        public void SetarEnderecoOrigem(ViaCep viacep)
        {
            EnderecoOrigem = SetarEndereco(viacep, EnderecoOrigem);            
        }

        public void SetarEnderecoDestino(ViaCep viacep)
        {
            EnderecoDestino = SetarEndereco(viacep, EnderecoDestino);
        }

        /// <summary>
        /// Reuses an existing Endereco so Numero, Complemento and coordinates survive; only street,
        /// district, city, state and CEP are overwritten with the ViaCep values, null ones
        /// included.
        /// </summary>
        private Endereco SetarEndereco(ViaCep viacep, Endereco endereco)
        {
            if(endereco == null)
            {
                endereco = new Endereco();
            }
            endereco.Rua = viacep.logradouro;
            endereco.Bairro = viacep.bairro;
            endereco.Cidade = viacep.localidade;
            endereco.Estado = viacep.uf;
            endereco.Cep = viacep.cep;
            return endereco;
        }

        public Endereco EnderecoOrigem { get; set; }

        public Endereco EnderecoDestino { get; set; }

        public IList<InteresseEmPedido> Interesses { get; set; }

        public InteresseEmPedido InteresseEscolhido { get; set; }

        public TipoResponsavel ResponsavelEmbarque { get; set; }

        public TipoResponsavel ResponsavelDesembarque { get; set; }

        public TipoResponsavel ResponsavelSeguro { get; set; }

        public String TipoDeCarga { get; set; }

        public Double DistanciaAproximadaEmKm { get; set; }
		
		public Boolean TrajetoLiberado { get; set; }
    }
}
