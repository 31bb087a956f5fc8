/*
 * Looks up addresses by postal code, geocodes addresses into coordinates and measures an order's
 * route distance by fetching JSON through ProcessServices.RequestManager into the nested classes
 * below. CarregarCep keeps per-instance results in a dictionary and works under one lock. The
 * other methods hold no state: they send the addresses' ToString text, read only the first row,
 * element or result of the reply, write the figures onto the passed object or ref arguments and
 * return whether that succeeded.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.Net.Security;

using br.com.lanraro.commons;
using br.com.lanraro.commons.model;

using br.com.lanraro.fretefacil.model;


namespace br.com.lanraro.fretefacil.process
{
    public class GoogleProcess
    {

        private static string Key = "YOUR_GOOGLE_API_KEY";
        /// <summary>
        /// Keys are the postal code strings exactly as passed, so 12345-678 and 12345 678 take
        /// separate slots; entries are only added or replaced, and a fetch that returns null is not
        /// stored.
        /// </summary>
        private IDictionary<string, ViaCep> _cacheCep;
        
        internal GoogleProcess() {            
            _cacheCep = new Dictionary<string, ViaCep>();    
        }

        /// <summary>
        /// Returns the cached or freshly fetched address in Data on success, or a failed response
        /// with a message for a short code or an empty fetch.
        /// </summary>
        public OpResponse<ViaCep> CarregarCep(string cep)
        {
            OpResponse<ViaCep> result = null;

            // Anything under nine characters is turned away before the cache or network is
            // touched: 12345-678 has nine and passes, while 12345678 has eight and is rejected.
            if(cep.Length < 9)
                return new OpResponse<ViaCep>(false, MensagemServices.Mensagens[ProcessMessage.CompleteCEP]);

            // The lock spans the check, the remote call and the store, so calls on one instance
            // run one at a time and a later call for the same code is answered from the cache.
            lock (_cacheCep) {
                if (_cacheCep.ContainsKey (cep)) {
                    result = new OpResponse<ViaCep>(true, string.Empty);
                    result.Data = _cacheCep[cep];
                } else {
                    string urlCep = string.Format(URL.EnderecoViaCep, cep);
                    // A null object is the only failure signal checked; it becomes the SemConexao
                    // response.
                    ViaCep viaCep = ProcessServices.RequestManager.GetJsonObject<ViaCep>(urlCep);
                    if (viaCep == null)
                        result = new OpResponse<ViaCep>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);
                    else {
                        if (_cacheCep.ContainsKey (cep)) {
                            _cacheCep[cep] = viaCep;
                        } else {
                            _cacheCep.Add (cep, viaCep);
                        }
                        result = new OpResponse<ViaCep>(true, string.Empty);
                        result.Data = viaCep;
                    }
                }
            }
               
            return result;
        }

        /// <summary>
        /// On success stores the route length in kilometres on the order; otherwise returns false
        /// and leaves the order unchanged.
        /// </summary>
        internal bool CarregarDistancia(Pedido pedido)
        {
            
            GetParam origem = new GetParam("origins", pedido.EnderecoOrigem.ToString());
            GetParam destino = new GetParam("destinations", pedido.EnderecoDestino.ToString());
            GetParam sensor = new GetParam("sensor", "false");
            
            DistanceObject resposta = ProcessServices.RequestManager.GetJsonObject<DistanceObject>(URL.DistanciaEnderecos, origem, destino, sensor);
            // Every level is checked before indexing, so a reply with no rows, a row with no
            // elements or an element with no distance yields false instead of an exception.
            if (resposta != null && resposta.rows != null && resposta.rows.Count > 0 && 
                resposta.rows[0].elements != null && resposta.rows[0].elements.Count > 0 && 
                resposta.rows[0].elements[0].distance != null) {

                // Only rows[0].elements[0] is read; dividing the integer metres by 1000d keeps the
                // fraction, so 12345 becomes 12.345.
                pedido.DistanciaAproximadaEmKm = resposta.rows [0].elements [0].distance.value / 1000d;

                return true;
                
            }
            
            return false;
        }
        
        internal bool CarregarDetalheEndereco(Endereco endereco)
        {
            
            GetParam address = new GetParam("address", endereco.ToString());
            GetParam sensor = new GetParam("sensor", "false");
            
            EnderecoDetalheObject resposta = ProcessServices.RequestManager.GetJsonObject<EnderecoDetalheObject>(URL.EnderecoDetalhe, address, sensor);
            // A first result marked APPROXIMATE counts as a miss, so the address keeps its
            // previous coordinates.
            if (resposta != null && resposta.results.Count > 0 && !resposta.results[0].geometry.location_type.Equals("APPROXIMATE")) {
                // The double coordinates are narrowed to float, which holds about seven
                // significant digits.
                endereco.Latitude = (float)resposta.results[0].geometry.location.lat;
                endereco.Longitude = (float)resposta.results[0].geometry.location.lng;
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// Unlike the Endereco overload, accepts any location type, including APPROXIMATE, keeps
        /// full double precision and leaves the ref arguments untouched when it returns false.
        /// </summary>
        internal bool CarregarDetalheEndereco(string endereco, ref double latitude, ref double longitude)
        {
            GetParam address = new GetParam("address", endereco);
            GetParam sensor = new GetParam("sensor", "false");
            
            EnderecoDetalheObject resposta = ProcessServices.RequestManager.GetJsonObject<EnderecoDetalheObject>(URL.EnderecoDetalhe, address, sensor);
            if (resposta != null && resposta.results.Count > 0 && resposta.results[0].geometry != null && resposta.results[0].geometry.location != null) {
                latitude = resposta.results[0].geometry.location.lat;
                longitude = resposta.results[0].geometry.location.lng;
                return true;
            }
            
            return false;
        }

    }

    internal class Prediction
    {
        public Prediction() { }

        public string description
        {
            get;
            set;
        }
    }

    internal class AutoCompleteObject
    {
        public AutoCompleteObject() { }

        public IList<Prediction> predictions
        {
            get;
            set;
        }
    }

    internal class AddressComponent {
        public AddressComponent() { }
        
        public string long_name {
            get;
            set;    
        }
        
        public string short_name {
            get;
            set;    
        }
        
        public List<string> types {
            get;
            set;
        }
    }    

    internal class Location {
        public Location() { }
        
        public double lat {
            get;
            set;
        }
        
        public double lng {
            get;
            set;    
        }
    }

    internal class Geometry {
        public Geometry() { }
        
        public Location location {
            get;
            set;    
        }
        
        public string location_type {
            get;
            set;
        }
    }

    internal class Result {
        public Result() { }
        
        public List<AddressComponent> address_components {
            get;
            set;    
        }
        
        public string formatted_address {
            get;
            set;    
        } 
        
        public Geometry geometry {
            get;
            set;
        }
        
        public List<string> types {
            get;
            set;    
        }
    }

    internal class EnderecoDetalheObject {
        public EnderecoDetalheObject() { }
        
        public List<Result> results {
            get;
            set;    
        }
        
        public string status {
            get;
            set;
        }
    }
    
    /// <summary>
    /// CarregarDistancia reads only value, as metres it divides by 1000.
    /// </summary>
    internal class Distance {
        public Distance() { }
        
        public string text {
            get;
            set;    
        }
        
        public int value {
            get;
            set;    
        }
    }
    
    internal class Element {
        public Element() { }
        
        public Distance distance {
            get;
            set;    
        }
        
        public string status {
            get;
            set;    
        }
    }
    
    internal class Row {
        public Row() { }
        
        public List<Element> elements {
            get;
            set;    
        }
    }

    internal class DistanceObject
    {
        public DistanceObject() { }
        
        public List<Row> rows {
            get;
            set;    
        }
    }

}
