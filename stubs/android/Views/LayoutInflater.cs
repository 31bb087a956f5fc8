// Stand-in for the Android host: LayoutInflater builds one view per element of the app's own layout
// XML (Resources/layout/NAME.axml): the tag is an Android widget class or the full class name of a
// project's own view; android:id="@+id/x" maps to Resource.Id.x.
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        public LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var xml = ResourceTable.Layout(resource);
            if (xml.Name.LocalName == "merge")
            {
                foreach (var e in xml.Elements()) root.AddView(Criar(e, root));
                return root;
            }
            var v = Criar(xml, root);
            if (root != null && attachToRoot) { root.AddView(v); return root; }
            return v;
        }

        View Criar(XElement e, ViewGroup pai)
        {
            var nome = e.Name.LocalName;
            if (nome == "include")
                return Inflate(ResourceTable.Id("Layout", Ultimo((string)e.Attribute("layout"))), null, false);
            if (nome == "fragment")
                return Fragmento(e, pai);
            var tipo = Tipo(nome) ?? throw new InvalidOperationException("no view class for <" + nome + ">");
            var attrs = new XmlAttributeSet(e);
            var ctor = tipo.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            var v = (View)(ctor != null ? ctor.Invoke(new object[] { Context, attrs }) : Activator.CreateInstance(tipo, Context));
            Aplicar(v, e);
            if (v is ViewGroup g)
                foreach (var filho in e.Elements()) g.AddView(Criar(filho, g));
            return v;
        }

        View Fragmento(XElement e, ViewGroup pai)
        {
            var classe = Ultimo((string)e.Attribute(ResourceTable.AndroidNs + "name") ?? (string)e.Attribute("class"), '.');
            var tipo = Tipos().FirstOrDefault(t => t.Name == classe && typeof(Android.App.Fragment).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("no fragment class " + classe);
            var frag = (Android.App.Fragment)Activator.CreateInstance(tipo);
            var id = IdDe(e);
            var act = Context as Android.App.Activity;
            frag.Anexar(act, id);
            var v = frag.OnCreateView(this, pai, null) ?? new Android.Widget.FrameLayout(Context);
            v.Id = id;
            act?.FragmentManager.Adicionar(frag);
            return v;
        }

        static string Ultimo(string s, char sep = '/') => s?.Substring(s.LastIndexOf(sep) + 1);

        static int IdDe(XElement e)
        {
            var id = (string)e.Attribute(ResourceTable.AndroidNs + "id");
            return id == null ? View.NoId : ResourceTable.Id("Id", Ultimo(id));
        }

        static void Aplicar(View v, XElement e)
        {
            string A(string n) => ResourceTable.Resolve((string)e.Attribute(ResourceTable.AndroidNs + n));
            var id = IdDe(e);
            if (id != 0) v.Id = id;
            switch (A("visibility"))
            {
                case "gone": v.Visibility = ViewStates.Gone; break;
                case "invisible": v.Visibility = ViewStates.Invisible; break;
            }
            if (A("enabled") == "false") v.Enabled = false;
            if (v is Android.Widget.TextView t)
            {
                if (A("text") is string texto) t.Text = texto;
                if (A("hint") is string dica) t.Hint = dica;
                if (A("inputType") is string tipo) t.InputTypeName = tipo;
            }
            if (v is Android.Widget.CompoundButton c && A("checked") == "true") c.Checked = true;
        }

        static System.Collections.Generic.IEnumerable<Type> Tipos() =>
            AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException x) { return x.Types.Where(t => t != null); } });

        static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Type> _tipos = new System.Collections.Concurrent.ConcurrentDictionary<string, Type>();

        static Type Tipo(string nome) => _tipos.TryGetValue(nome, out var t) ? t : (_tipos[nome] = Procurar(nome));

        static Type Procurar(string nome)
        {
            if (nome.Contains('.'))
                return Tipos().FirstOrDefault(t => t.FullName == nome) ?? Tipos().FirstOrDefault(t => t.Name == Ultimo(nome, '.') && typeof(View).IsAssignableFrom(t));
            foreach (var ns in new[] { "Android.Widget.", "Android.Views.", "Android.Webkit.", "Android.Support.V4.View." })
            {
                var t = typeof(View).Assembly.GetType(ns + nome);
                if (t != null) return t;
            }
            return null;
        }
    }
}
