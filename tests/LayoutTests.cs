/*
 * Inflates every .axml layout copied beside the test binaries and checks the ids each one
 * declares. Each layout name must resolve to a Resource.Layout value through ResourceTable. Every
 * android:id in the XML must match the Id of at least one view in the inflated tree.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;
using Android.Views;
using Xunit;

namespace FreteFacil.Tests
{
    [Collection("android-host")]
    public class LayoutTests
    {
        class Tela : Android.App.Activity { }

        /// <summary>
        /// Every layout the parts ship inflates through the stand-in, and each id it declares is a Resource.Id
        /// that the inflated view carries.
        /// </summary>
        [Fact]
        public void EveryLayoutInflatesWithItsIds()
        {
            // Forces the static constructor of the generated Resource class to run before any
            // ResourceTable lookup below.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(br.com.lanraro.fretefacil.android.Resource).TypeHandle);
            var pasta = Path.Combine(System.AppContext.BaseDirectory, "Resources", "layout");
            var arquivos = Directory.GetFiles(pasta, "*.axml");
            // Requiring more than 50 files keeps a missing or empty folder from letting the loop
            // pass with nothing checked.
            Assert.True(arquivos.Length > 50);
            foreach (var arquivo in arquivos)
            {
                var nome = Path.GetFileNameWithoutExtension(arquivo);
                int layout = ResourceTable.Id("Layout", nome);
                Assert.True(layout != 0, nome + " has no Resource.Layout");
                var raiz = new LayoutInflater(new Tela()).Inflate(layout, null);
                var ids = XDocument.Load(arquivo).Descendants().Select(e => (string)e.Attribute(ResourceTable.AndroidNs + "id"))
                    .Where(i => i != null).Select(i => i.Substring(i.IndexOf('/') + 1));
                foreach (var id in ids)
                    Assert.True(raiz.Todos().Any(v => v.Id == ResourceTable.Id("Id", id)), nome + ": " + id);
            }
        }
    }
}
