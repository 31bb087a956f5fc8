using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace br.com.lanraro.commons
{
	/// <summary>
	/// Classe para facilitar requisições no servidor. Ela cria a conexão,
	/// faz a requisição e acessa o dado recebido do servidor.
	/// </summary>
	public abstract class MLStream
	{
		/// <summary>
		/// Delegate personalizado para chamar quando terminar o load do stream
		/// </summary>
		protected delegate void LoadStreamCompleted(StreamReader streamReader);
		/// <summary>
		/// Esse método envia uma solicitação GET Stream através
		/// da URL especificada.
		/// </summary>
		/// <param name="sUrl">endereço da aplicação Web que deseja
		/// acessar</param>
		/// <param name="evt">chamado com o fluxo da resposta</param>
		protected static async Task Load(string sUrl, LoadStreamCompleted evt)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sUrl);
			request.Method = MLLib.DEFAULT_S_METHOD_GET;
			request.ContentType = "application/json";

			using (WebResponse response = await request.GetResponseAsync().ConfigureAwait(false))
			{
				var reader = new StreamReader(response.GetResponseStream());
				evt(reader);
			}
		}
		/// <summary>
		/// Esse método envia uma solicitação GET Stream através
		/// da URL especificada.
		/// </summary>
		/// <returns>Vetor de bytes</returns>
		/// <param name="sUrl">endereço da aplicação Web que deseja
		/// acessar</param>
		public static byte[] GetBytes(string sUrl)
		{
			if (string.IsNullOrWhiteSpace(sUrl))
			{
				return null;
			}

			byte[] bytes = null;

			Task task = MLStream.Load(sUrl, (streamReader) =>
			{
				using (var ms = new MemoryStream())
				{
					streamReader.BaseStream.CopyTo(ms);
					bytes = ms.ToArray();
				}
			});
			task.Wait();

			return bytes;
		}
	}
}
