// Stand-in for the Android host: finds the app's resources by id. The name of an id is read from
// the Resource classes of the loaded parts (the app's first), and the files from the Resources/
// folders copied to the output (Resources/layout/NAME.axml, Resources/values/*.xml).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Runtime
{
    public static class ResourceTable
    {
        public const string AppResource = "br.com.lanraro.fretefacil.android.Resource";
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        /// <summary>Folders holding Resources/ trees; the output folder by default.</summary>
        public static readonly List<string> Pastas = new List<string> { AppContext.BaseDirectory };

        static Dictionary<string, string> _valores;

        static readonly Dictionary<string, (Dictionary<int, string> nomes, Dictionary<string, int> ids)> _tabelas =
            new Dictionary<string, (Dictionary<int, string>, Dictionary<string, int>)>();
        static int _assemblies;

        /// <summary>The names and ids of a kind, read once from the Resource classes (the app's win).</summary>
        static (Dictionary<int, string> nomes, Dictionary<string, int> ids) Tabela(string kind)
        {
            lock (_tabelas)
            {
                // A part loaded later may bring its Resource class: the tables are read again then.
                int n = AppDomain.CurrentDomain.GetAssemblies().Length;
                if (n != _assemblies) { _tabelas.Clear(); _assemblies = n; }
                if (_tabelas.TryGetValue(kind, out var t)) return t;
                ResourceIdManager.UpdateIdValues();
                t = (new Dictionary<int, string>(), new Dictionary<string, int>());
                var classes = AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => !a.IsDynamic)
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); } })
                    .Where(x => x.DeclaringType != null && x.DeclaringType.Name == "Resource" && x.Name == kind)
                    .OrderBy(x => x.DeclaringType.FullName == AppResource ? 0 : 1);
                foreach (var c in classes)
                    foreach (var f in c.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        int v = (int)f.GetValue(null);
                        if (!t.Item1.ContainsKey(v)) t.Item1[v] = f.Name;
                        if (!t.Item2.ContainsKey(f.Name)) t.Item2[f.Name] = v;
                    }
                _tabelas[kind] = t;
                return t;
            }
        }

        /// <summary>The name of a resource id of a kind (Layout, Id, String, Color...), or null.</summary>
        public static string Name(string kind, int id) => Tabela(kind).nomes.TryGetValue(id, out var n) ? n : null;

        /// <summary>The id of a named resource of a kind, or 0.</summary>
        public static int Id(string kind, string name) => name != null && Tabela(kind).ids.TryGetValue(name, out var v) ? v : 0;

        public static string File(string folder, string name)
        {
            foreach (var p in Pastas)
            {
                var d = Path.Combine(p, "Resources", folder);
                if (!Directory.Exists(d)) continue;
                var f = Directory.GetFiles(d, name + ".*").FirstOrDefault();
                if (f != null) return f;
            }
            return null;
        }

        public static XElement Layout(int id)
        {
            var nome = Name("Layout", id) ?? throw new InvalidOperationException("layout id " + id + " not in any Resource.Layout");
            var f = File("layout", nome) ?? throw new FileNotFoundException("layout " + nome + " not in Resources/layout");
            return XDocument.Load(f).Root;
        }

        /// <summary>A value (string, color, dimen, bool, integer, array item list) by kind and name.</summary>
        public static string Value(string kind, string name)
        {
            if (_valores == null)
            {
                var v = new Dictionary<string, string>();
                foreach (var p in Pastas)
                {
                    var d = Path.Combine(p, "Resources", "values");
                    if (!Directory.Exists(d)) continue;
                    foreach (var f in Directory.GetFiles(d, "*.xml"))
                        foreach (var e in XDocument.Load(f).Root.Elements())
                        {
                            var nome = (string)e.Attribute("name");
                            if (nome == null) continue;
                            var tipo = e.Name.LocalName.Replace("string-array", "array").Replace("integer-array", "array");
                            v[tipo + "/" + nome] = tipo == "array" ? string.Join("\n", e.Elements("item").Select(i => i.Value)) : e.Value;
                        }
                }
                _valores = v;
            }
            return _valores.TryGetValue(kind + "/" + name, out var s) ? s : null;
        }

        /// <summary>Resolves "@string/x" (and other @kind/x) to its value; plain text stays as it is.</summary>
        public static string Resolve(string text)
        {
            if (text == null || !text.StartsWith("@") || !text.Contains("/")) return text;
            var partes = text.Substring(1).Split('/');
            return Value(partes[0].Replace("+", ""), partes[1]) ?? text;
        }

        public static string String(int id)
        {
            var nome = Name("String", id);
            return nome == null ? null : Resolve(Value("string", nome));
        }
    }
}
