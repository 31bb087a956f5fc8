using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace br.com.lanraro.commons
{
    /// <summary>
    /// Classe para facilitar requisições no servidor. Ela cria a conexão,
    /// faz a requisição e acessa o dado recebido do servidor. Cada método
    /// configura a conexão de acordo com o seu propósito.
    /// </summary>
    public class MLReq
    {
        #region Variables
        static string DEFAULT_S_METHOD_POST = "POST";
        static string DEFAULT_S_METHOD_GET = "GET";
        DateTimeConverterBase _dtFormatter;
        #endregion
        #region Constructors
        /// <summary>
        /// Construtor sem parâmetro
        /// </summary>
        public MLReq()
        {
        }
        /// <summary>
        /// Construtor com o formatador de data e hora
        /// </summary>
        public MLReq(DateTimeConverterBase dtFormatter)
        {
            _dtFormatter = dtFormatter;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Esse método assíncrono envia parâmetros Json, codificados para URL,
        /// para o endereço fornecido e retorna a resposta do servidor.
        /// </summary>
        /// <returns>string Json</returns>
        /// <param name="sUrl" cref="string">endereço da aplicação Web que deseja
        /// acessar</param>
        /// <param name="sJsonParam" cref="string">Json que deverá ser enviado
        /// para a aplicação Web</param>
        public async Task<string> PostJsonString(string sUrl, string sJsonParam)
        {
            return await PostJsonString(sUrl, sJsonParam, (value) =>
            {
                return WebUtility.UrlEncode(value);
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// Esse método assíncrono envia parâmetros Json para o endereço
        /// fornecido e retorna a resposta do servidor.
        /// </summary>
        /// <param name="decode">Codificação que deverá ser utilizada
        /// para a string Json ex: AES, SHA1, BASE64, etc...</param>
        /// <returns>string Json</returns>
        /// <param name="sUrl" cref="string">endereço da aplicação Web que deseja
        /// acessar</param>
        /// <param name="sJsonParam" cref="string">Json que deverá ser enviado
        /// para a aplicação Web</param>
        public async Task<string> PostJsonString(string sUrl, string sJsonParam, DecodeJsonParam decode)
        {
            HttpWebRequest request = CreatePostRequest(sUrl);
            using (System.IO.Stream stream = await request.GetRequestStreamAsync().ConfigureAwait(false))
            {
                UTF8Encoding encoding = new UTF8Encoding();
                var sendString = encoding.GetBytes("data=" + decode(sJsonParam));
                await stream.WriteAsync(sendString, 0, sendString.Length).ConfigureAwait(false);
            }

            using (WebResponse response = await request.GetResponseAsync().ConfigureAwait(false))
            {
                var reader = new StreamReader(response.GetResponseStream());

                return reader.ReadToEnd();
            }
        }
        /// <summary>
        /// Método Post de texto puro
        /// </summary>
        /// <param name="sUrl">endereço da aplicação Web que deseja acessar</param>
        /// <param name="sParam">texto que deverá ser enviado</param>
        /// <returns>resposta do servidor</returns>
        public async Task<string> PostString(string sUrl, string sParam)
        {
            HttpWebRequest request = CreatePostRequest(sUrl);
            using (System.IO.Stream stream = await request.GetRequestStreamAsync().ConfigureAwait(false))
            {
                UTF8Encoding encoding = new UTF8Encoding();
                var sendString = encoding.GetBytes(sParam);
                await stream.WriteAsync(sendString, 0, sendString.Length).ConfigureAwait(false);
            }

            using (WebResponse response = await request.GetResponseAsync().ConfigureAwait(false))
            {
                var reader = new StreamReader(response.GetResponseStream());

                return reader.ReadToEnd();
            }
        }
        /// <summary>
        /// Esse método assíncrono envia uma solicitação GET Json através
        /// da URL especificada, passando parâmetros.
        /// </summary>
        /// <returns>resposta do servidor</returns>
        /// <param name="sUrl" cref="string">endereço da aplicação Web que deseja
        /// acessar</param>
        /// <param name="parameters">Parâmetros que deverão ser enviados
        /// para a aplicação Web</param>
        public async Task<string> GetJsonString(string sUrl, params GetParam[] parameters)
        {
            if (parameters != null && parameters.Length > 0)
            {
                string urlWithParams = sUrl;

                foreach (GetParam pm in parameters)
                {
                    if (urlWithParams.Contains("?"))
                    {
                        urlWithParams += "&" + pm.Attribute + "=" + WebUtility.UrlEncode(pm.Value);
                    }
                    else
                    {
                        urlWithParams += "?" + pm.Attribute + "=" + WebUtility.UrlEncode(pm.Value);
                    }
                }

                sUrl = urlWithParams;
            }

            var request = CreateJsonRequest(sUrl, DEFAULT_S_METHOD_GET);

            using (WebResponse response = await request.GetResponseAsync().ConfigureAwait(false))
            {
                var reader = new StreamReader(response.GetResponseStream());

                return reader.ReadToEnd();
            }
        }
        /// <summary>
        /// Esse método envia o objeto em Json, codificado para URL, para o
        /// endereço fornecido e converte a resposta Json no tipo T.
        /// </summary>
        /// <param name="url" cref="string">endereço da aplicação Web que deseja
        /// acessar</param>
        /// <param name="param" cref="object">Parâmetros que deverão ser enviados
        /// para a aplicação Web</param>
        /// <param name="jsons">Array de string para capturar o Json de envio e/ou retorno</param>
        /// <returns>T, ou null se a resposta não for um Json válido</returns>
        public virtual T PostJsonObject<T>(string url, object param, params string[] jsons) where T : class
        {
            return PostJsonObject<T>(url, (value) =>
            {
                return WebUtility.UrlEncode(value);
            }, param, jsons);
        }
        /// <summary>
        /// Esse método envia o objeto em Json para o endereço fornecido
        /// e converte a resposta Json no tipo T.
        /// </summary>
        /// <param name="decode">Codificação que deverá ser utilizada
        /// para a string Json ex: AES, SHA1, BASE64, etc...</param>
        /// <param name="url" cref="string">endereço da aplicação Web que deseja
        /// acessar</param>
        /// <param name="param" cref="object">Parâmetros que deverão ser enviados
        /// para a aplicação Web</param>
        /// <param name="jsons">Array de string para capturar o Json de envio e/ou retorno</param>
        /// <returns>T, ou null se a resposta não for um Json válido</returns>
        public virtual T PostJsonObject<T>(string url, DecodeJsonParam decode, object param, params string[] jsons) where T : class
        {
            string json;

            if (_dtFormatter != null)
            {
                json = JsonConvert.SerializeObject(param, Formatting.None,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        Converters = new List<JsonConverter>() { _dtFormatter }
                    });
            }
            else
            {
                json = JsonConvert.SerializeObject(param);
            }

            if (jsons != null && jsons.Length > 0)
            {
                jsons[0] = json;
            }

            Task<string> task = PostJsonString(url, json, decode);
            string result = Aguardar(task);

            if (jsons != null && jsons.Length > 1)
            {
                jsons[1] = result;
            }

            try
            {
                return JsonConvert.DeserializeObject<T>(result);
            }
            catch (JsonReaderException erro)
            {
                MLProcess.Log(erro);
                return null;
            }
        }
        /// <summary>
        /// Esse método envia o objeto em Json como parâmetro de formulário
        /// para o endereço fornecido e converte a resposta Json no tipo T.
        /// </summary>
        /// <param name="url" cref="string">endereço da aplicação Web que deseja
        /// acessar</param>
        /// <param name="jsonParam" cref="string">nome do parâmetro que levará o Json</param>
        /// <param name="param" cref="object">Parâmetros que deverão ser enviados
        /// para a aplicação Web</param>
        /// <param name="jsons">Array de string para capturar o Json de envio e/ou retorno</param>
        /// <returns>T, ou null se a resposta não for um Json válido</returns>
        public virtual T PostObject<T>(string url, string jsonParam, object param, params string[] jsons) where T : class
        {
            string json;

            if (_dtFormatter != null)
            {
                json = JsonConvert.SerializeObject(param, Formatting.None,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        Converters = new List<JsonConverter>() { _dtFormatter }
                    });
            }
            else
            {
                json = JsonConvert.SerializeObject(param);
            }

            if (jsons != null && jsons.Length > 0)
            {
                jsons[0] = json;
            }

            string newJsonParam = String.Format("{0}={1}", jsonParam, WebUtility.UrlEncode(json));

            Task<string> task = PostString(url, newJsonParam);
            string result = Aguardar(task);

            if (jsons != null && jsons.Length > 1)
            {
                jsons[1] = result;
            }

            try
            {
                return JsonConvert.DeserializeObject<T>(result);
            }
            catch (JsonReaderException erro)
            {
                MLProcess.Log(erro);
                return null;
            }
        }
        /// <summary>
        /// Esse método envia uma solicitação GET Json através
        /// da URL especificada, passando parâmetros, e converte a resposta no tipo T.
        /// </summary>
        /// <returns>T, ou null se a resposta não for um Json válido</returns>
        /// <param name="url" cref="string">endereço da aplicação Web que deseja
        /// acessar</param>
        /// <param name="parameters">Parâmetros que deverão ser enviados
        /// para a aplicação Web</param>
        public virtual T GetJsonObject<T>(string url, params GetParam[] parameters) where T : class
        {
            Task<string> task = this.GetJsonString(url, parameters);
            string result = Aguardar(task);

            try
            {
                return JsonConvert.DeserializeObject<T>(result);
            }
            catch (JsonReaderException erro)
            {
                MLProcess.Log(erro);
                return null;
            }
        }
        #endregion
        #region private
        /// <summary>
        /// Espera a resposta. Sem conexão com o servidor a resposta é vazia, e o chamador recebe
        /// null como para uma resposta que não é Json.
        /// </summary>
        static string Aguardar(Task<string> task)
        {
            try
            {
                return task.Result;
            }
            catch (AggregateException erro) when (erro.InnerException is WebException)
            {
                MLProcess.Log(erro);
                return string.Empty;
            }
        }
        static HttpWebRequest CreateJsonRequest(string sUrl, string sMethod)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sUrl);
            request.Method = sMethod;
            request.ContentType = "application/json";
            return request;
        }
        static HttpWebRequest CreatePostRequest(string sUrl)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sUrl);
            request.Method = DEFAULT_S_METHOD_POST;
            request.ContentType = "application/x-www-form-urlencoded";
            return request;
        }
        #endregion
    }
    public class GetParam
    {
        public string Attribute;
        public string Value;

        public GetParam(string attribute, string value)
        {
            Attribute = attribute;
            Value = value;
        }
    }
}
