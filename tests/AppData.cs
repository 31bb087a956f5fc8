using System;
using System.IO;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.process;
using Xunit;

namespace FreteFacil.Tests
{
    /// <summary>
    /// The process layer is static: it is initialized once, as the app's start does, on a temporary folder.
    /// </summary>
    public class AppData
    {
        public string DataPath { get; } = Path.Combine(Path.GetTempPath(), "fretefacil-tests-" + Guid.NewGuid().ToString("N"));

        public AppData()
        {
            ProcessServices.Initialize(DataPath, MLPlataforma.Android, "teste", "10", a => a());
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppData> { }
}
