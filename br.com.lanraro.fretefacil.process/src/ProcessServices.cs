/*
 * Gives one shared access point to the app's process objects. Initialize sets up the data layer
 * and the logging platform, and keeps the data path. Each property creates its process object on
 * first read and returns that same instance afterwards. Initialize must run before Cotacao is
 * first read, because that object is built from the stored data path.
 */
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.commons.model;
using br.com.lanraro.commons;
using br.com.lanraro.fretefacil.dao;

namespace br.com.lanraro.fretefacil.process
{
	public static class ProcessServices
	{
		private static PerfilProcess _perfil = null;
		private static CotacaoProcess _cotacao = null;
		private static PromocaoProcess _promocao = null;
		private static TrajetoProcess _trajeto = null;
		private static ConfiguracaoProcess _configuracao = null;
		private static MensagemProcess _mensagem = null;
		private static GoogleProcess _google = null;
		public static string SiteML = "http://www.developer.example";
		
		public static void Initialize(string dataPath, MLPlataforma plataforma, string modeloCel, string versaoOS, CallThreadDelegate invokeBackground )
		{			
			//esse método deve ser chamado pela camada de plataforma. Essas informações são para o log
			MLProcess.SendLog = false;
			// The path is stored here for Cotacao. If Cotacao is read before Initialize, it caches
			// an instance built with a null path, and calling Initialize later does not replace
			// it.
			_dataPath = dataPath;
			DaoServices.Initialize(dataPath);
			MLProcess.Initialize(plataforma, MLProjeto.FreteFacil, modeloCel, versaoOS,invokeBackground);
		}
		
		public static PerfilProcess Perfil{
			get{ if (_perfil == null){ _perfil = new PerfilProcess(); }
			return _perfil; }
		}
		public static CotacaoProcess Cotacao{
			get{ if (_cotacao == null){ _cotacao = new CotacaoProcess(_dataPath); }
			return _cotacao; }
		}		
		public static PromocaoProcess Promocao{
			get{ if (_promocao == null){ _promocao = new PromocaoProcess(); }
			return _promocao; }
		}
		public static TrajetoProcess Trajeto{
			get{ if (_trajeto == null){ _trajeto = new TrajetoProcess(); }
			return _trajeto; }
		}
		public static ConfiguracaoProcess Configuracao{
			get{ if (_configuracao == null){ _configuracao = new ConfiguracaoProcess(); }
			return _configuracao; }
		}
		public static MensagemProcess Mensagem{
			get{ if (_mensagem == null){ _mensagem = new MensagemProcess(); }
			return _mensagem; }
		}
		public static GoogleProcess Google{
			get{ if (_google == null){ _google = new GoogleProcess(); }
			return _google; }
		}
		
		private static MLReq _lanraroRequest = null;
		/// <summary>
		/// A request object shared inside this assembly, created on its first read.
		/// </summary>
		internal static MLReq RequestManager
		{
			get{ if (_lanraroRequest == null){ _lanraroRequest = new MLReq(); }
			return _lanraroRequest; }
		}
		
		private static string _dataPath = null;
		
		private static string _token = null;
		/// <summary>
		/// A read loads the saved login from the data layer only while no value is held, so a null
		/// result is retried on the next read. Setting the value replaces the cached one without
		/// saving it.
		/// </summary>
		public static string Token
		{ set{ _token = value; }
			get{ 
				if (_token == null){
					_token = DaoServices.Login.CarregarLogin();
				}
			return _token; }
		}
		
		
	}
}
