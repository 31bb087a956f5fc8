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

        public static string Rodar(string script, string pasta = null, Action<string> aCadaLinha = null)
        {
            Assert.NotNull(ServidorDeTeste.Instancia);
            Android.Runtime.Host.DataDir = pasta ?? NovaPasta();
            var saida = new StringWriter();
            new Dispositivo.Dispositivo(typeof(br.com.lanraro.fretefacil.android.Resource).Assembly, saida).Executar(new Roteiro(script, aCadaLinha ?? (l => { })));
            return saida.ToString();
        }

        /// <summary>A device script that runs the test's action on each line it hands over (lines starting with # are the test's own).</summary>
        class Roteiro : StringReader
        {
            readonly Action<string> _acao;
            public Roteiro(string script, Action<string> acao) : base(script) { _acao = acao; }
            public override string ReadLine()
            {
                var linha = base.ReadLine();
                if (linha != null) _acao(linha);
                return linha;
            }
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
