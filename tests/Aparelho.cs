using System;
using System.IO;
using br.com.lanraro.fretefacil.servidor;

namespace FreteFacil.Tests
{
    /// <summary>
    /// Runs the device (stubs/device) on a script, as a person would type it, against the test server,
    /// with a fresh data folder unless one is given; returns what the device printed.
    /// </summary>
    public static class Aparelho
    {
        public static string NovaPasta() => Path.Combine(Path.GetTempPath(), "fretefacil-aparelho-" + Guid.NewGuid().ToString("N"));

        public static string Rodar(string script, string pasta = null)
        {
            Assert.NotNull(ServidorDeTeste.Instancia);
            Android.Runtime.Host.DataDir = pasta ?? NovaPasta();
            var saida = new StringWriter();
            new Dispositivo.Dispositivo(typeof(br.com.lanraro.fretefacil.android.Resource).Assembly, saida).Executar(new StringReader(script));
            return saida.ToString();
        }

        /// <summary>The script lines that wait out the splash and log in on the form.</summary>
        public static string Entrar(string email, string senha = ServidorTests.Senha) =>
            "wait 4500\ntype loginemail " + email + "\ntype loginsenha " + senha + "\nclick loginbotao\nwait 1500\n";

        static class Assert
        {
            public static void NotNull(object o) => Xunit.Assert.NotNull(o);
        }
    }
}
