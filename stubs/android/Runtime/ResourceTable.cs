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

        static IEnumerable<Type> Classes(string kind)
        {
            var tipos = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                .Where(t => t.DeclaringType != null && t.DeclaringType.Name == "Resource" && t.Name == kind);
            return tipos.OrderBy(t => t.DeclaringType.FullName == AppResource ? 0 : 1);
        }

        /// <summary>The name of a resource id of a kind (Layout, Id, String, Color...), or null.</summary>
        public static string Name(string kind, int id)
        {
            foreach (var t in Classes(kind))
                foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
                    if (f.FieldType == typeof(int) && (int)f.GetValue(null) == id)
                        return f.Name;
            return null;
        }

        /// <summary>The id of a named resource of a kind, or 0.</summary>
        public static int Id(string kind, string name)
        {
            foreach (var t in Classes(kind))
            {
                var f = t.GetField(name, BindingFlags.Public | BindingFlags.Static);
                if (f != null && f.FieldType == typeof(int)) return (int)f.GetValue(null);
            }
            return 0;
        }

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
