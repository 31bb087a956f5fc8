/*
 * Static facade that sends address autocomplete, distance and geocoding queries through a shared
 * MLReq once Initialize has stored the platform, project, device data and a background-thread
 * runner. Each answer is wrapped in an OpResponse with a success flag and a Portuguese message.
 * Errors are written locally through Logger and, when SendLog is on, uploaded in a batch on the
 * runner thread. A flag lets only one upload run at a time, and the stored errors are deleted only
 * after the server reports success.
 */
using System;
using System.Collections.Generic;
using br.com.lanraro.commons.model;
using br.com.lanraro.commons.dao;
using static br.com.lanraro.commons.dao.SQLiteHelper;
using System.Text.RegularExpressions;

namespace br.com.lanraro.commons
{
    public static class MLProcess
    {
        /// <summary>
        /// Sent only with the autocomplete query, as its key parameter.
        /// </summary>
        private static string AutoCompleteKey = "YOUR_GOOGLE_PLACES_API_KEY";

        /// <summary>
        /// Off by default. While it is false, Log calls drop the error and no upload starts.
        /// </summary>
        public static bool SendLog = false;

        private static MLProjeto _projeto;

        private static MLPlataforma _plataforma;

        private static string _modeloCelular;

        private static string _versaoSO;

        /// <summary>
        /// Runner supplied by Initialize. EnviarLog hands it the upload action so the network call
        /// leaves the caller's thread.
        /// </summary>
        private static event CallThreadDelegate _evtInvokeBackgroundThread;

        /// <summary>
        /// True while an upload is pending or running. It is set atomically in EnviarLog and
        /// cleared at the end of the upload action.
        /// </summary>
        private static bool _bEnviando = false;

        private static MLReq _lanraroRequest;

        /// <summary>
        /// Must run before any other call, because it creates _lanraroRequest. It also tries to
        /// send errors stored from earlier sessions right away, if SendLog is set.
        /// </summary>
        public static void Initialize(MLPlataforma idPlataforma, MLProjeto projeto, 
            string modeloCelular, string versaoSO,
            CallThreadDelegate invoke)
        {
            _plataforma = idPlataforma;
            _projeto = projeto;
            _modeloCelular = modeloCelular;
            _versaoSO = versaoSO;
            _evtInvokeBackgroundThread = invoke;
            _lanraroRequest = new MLReq();
            EnviarLog();
        }

        public static void Log(Exception exception)
        {
            if (SendLog)
            {
                // The error is stored first, so it is kept even if this upload is skipped because
                // another one is in progress.
                Logger.Log(exception);
                EnviarLog();
            }
        }

        public static void Log(string message, string stacktrace)
        {
            if (SendLog)
            {
                Logger.Log(message, stacktrace);
                EnviarLog();
            }
        }

        public static OpResponse<IList<string>> EnderecosAutocomplete(string endereco)
        {
            var response = new OpResponse<IList<string>>();

            var enderecoList = new List<string>();

            // Rejects input of five characters or fewer, or input starting with a digit, so "Rua
            // A" and "12 Rua das Flores" both fail without a request. endereco must not be null,
            // because its Length is read first.
            if(endereco.Length <= 5 || Regex.IsMatch(endereco, @"^\d"))
            {
                response.Success = false;
                response.Message = "Endereço inválido";
            
                return response;
            }

            var inputParam = new GetParam("input", endereco);
            var sensorParam = new GetParam("sensor", "false");
            var keyParam = new GetParam("key", AutoCompleteKey);

            var result = _lanraroRequest.GetJsonObject<AutoCompleteObject>(MLUrl.EnderecoAutocomplete, inputParam, sensorParam, keyParam);

            if (result != null && result.predictions != null)
            {
                // Keeps only each prediction's description text, in the order returned.
                foreach (Prediction prediction in result.predictions)
                    enderecoList.Add(prediction.description);

                response.Success = true;
                response.Data = enderecoList;
            }
            else
            {
                response.Success = false;
                response.Message = "Não obteve resposta do servidor.";
            }

            return response;
        }

        public static OpResponse<Double> DistanciaEntreEnderecosMetros(string origem, string destino)
        {
            var response = new OpResponse<double>();

            var originsParam = new GetParam("origins", origem);
            var destinationsParam = new GetParam("destinations", destino);
            var sensorParam = new GetParam("sensor", "false");

            var result = _lanraroRequest.GetJsonObject<DistanceObject>(MLUrl.DistanciaEnderecos, originsParam, destinationsParam, sensorParam);

            // Every level is checked because any of them may be missing. Only the first
            // origin-destination pair is read.
            if (result != null && result.rows != null && result.rows.Count > 0 && result.rows[0].elements != null && result.rows[0].elements.Count > 0 && result.rows[0].elements[0].distance != null)
            {
                response.Success = true;
                response.Data = result.rows[0].elements[0].distance.value;
            }
            else
            {
                response.Success = false;
                response.Message = "Não obteve resposta do servidor.";
            }

            return response;
        }

        public static OpResponse<MLGeolocalizacao> ObterGeoLocalizacao(string endereco)
        {
            OpResponse<MLGeolocalizacao> response = null;

            var addressParam = new GetParam("address", endereco);
            var sensorParam = new GetParam("sensor", "false");

            var result = _lanraroRequest.GetJsonObject<GoogleGeoObject>(MLUrl.Geolocalizacao, addressParam, sensorParam);

            if (result != null)
            {
                // Only the first result is used, and it is refused when its location type is
                // APPROXIMATE, so a vague match reports the address as not found. results is
                // expected to be non-null here.
                if (result.results.Count > 0 && !result.results[0].geometry.location_type.Equals("APPROXIMATE"))
                {
                    response = new OpResponse<MLGeolocalizacao>(true, string.Empty);

                    response.Data = new MLGeolocalizacao();
                    response.Data.Latitude = result.results[0].geometry.location.lat;
                    response.Data.Longitude = result.results[0].geometry.location.lng;
                }
                else
                {
                    response = new OpResponse<MLGeolocalizacao>(false, "Não foi possível localizar o endereço.");
                }
            }
            else
            {
                response = new OpResponse<MLGeolocalizacao>(false, "Não obteve resposta do servidor.");
                return response;
            }

            return response;
        }


        private static void EnviarLog()
        {
            // Exchange sets the flag and returns its old value. A second caller that finds an
            // upload in progress returns at once instead of sending the same errors twice.
            if (!SendLog || System.Threading.Interlocked.Exchange(ref _bEnviando, true))
                return;

            var invoke = _evtInvokeBackgroundThread;
            
            Action sendAction = delegate
            {
                IList<MLErro> erros = Logger.LoadErrors();

                if (erros.Count > 0)
                {
                    string versaoApp = Logger.VersaoApp();

                    SendErroRequest request = new SendErroRequest()
                    {
                        Erros = erros,
                        Projeto = _projeto,
                        Plataforma = _plataforma,
                        ModeloCelular = _modeloCelular,
                        VersaoSO = _versaoSO,
                        VersaoApp = versaoApp
                    };

                    var response = _lanraroRequest.PostJsonObject<OpResponse<object>>(MLUrl.Erro, request);

                    // Errors are deleted only on a successful reply, so a failed or missing
                    // response leaves them for the next upload.
                    if (response != null && response.Success)
                        Logger.DeleteErrors(erros);
                }

                // The flag is cleared only when the action reaches its end, which lets the next
                // Log call start a new upload.
                _bEnviando = false;
            };

            invoke(sendAction);
        }
    }
}
