// The device: plays the Android host's part for the app (a stand-in, not a rebuilt Android).
// Usage: Device [DATA_DIR]; the app's outside addresses go to SERVIDOR_URL (default http://127.0.0.1:8085/).
using System;
using System.IO;

namespace Dispositivo
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Android.Runtime.Host.DataDir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "fretefacil-device");
            br.com.lanraro.fretefacil.servidor.Redirecionador.Apontar(Environment.GetEnvironmentVariable("SERVIDOR_URL") ?? br.com.lanraro.fretefacil.servidor.Redirecionador.Padrao);
            new Dispositivo(typeof(br.com.lanraro.fretefacil.android.Resource).Assembly, Console.Out).Executar(Console.In);
        }
    }
}
