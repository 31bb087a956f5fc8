// The device: plays the Android host's part for the app (a stand-in, not a rebuilt Android). It
// creates the application, starts the activity marked MainLauncher, runs the activities' lifecycle
// and the Intents between them, delivers broadcasts, and reads one command a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Dispositivo
{
    public class Dispositivo
    {
        readonly Assembly _app;
        readonly TextWriter _saida;
        readonly List<Activity> _pilha = new List<Activity>();
        readonly Dictionary<Activity, (Activity origem, int codigo)> _paraResultado = new Dictionary<Activity, (Activity, int)>();
        readonly object _lockSaida = new object();
        Application _aplicacao;
        /// <summary>The camera or gallery Intent waiting for a `photo` answer.</summary>
        (Activity origem, int codigo, Intent intent)? _fotoPendente;

        public Dispositivo(Assembly app, TextWriter saida)
        {
            _app = app;
            _saida = saida;
        }

        public Activity Atual => _pilha.LastOrDefault();

        void Escrever(string linha)
        {
            lock (_lockSaida) { _saida.WriteLine(linha); _saida.Flush(); }
        }

        /// <summary>Runs the device on a script (or a person's input) until quit or its end.</summary>
        public void Executar(TextReader entrada)
        {
            Host.Print = Escrever;
            // The phone's locale: the app's users are in Brazil.
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("pt-BR");
            // The app blocks pool threads on its web calls (each CEP keystroke queues a lookup); on a
            // machine with few cores the pool would add threads only slowly and the app would stall.
            ThreadPool.SetMinThreads(Math.Max(32, Environment.ProcessorCount), Math.Max(32, Environment.ProcessorCount));
            Host.StartActivity = (ctx, intent, codigo) => Host.RunOnUi(() => Iniciar(ctx as Activity, intent, codigo));
            Host.Finish = act => Host.RunOnUi(() => Encerrar(act));
            // A new process: nothing a previous run of the app registered is left.
            BroadcastReceiver.Esquecer();
            Android.Locations.LocationManager.Esquecer();
            lock (Host.Dialogs) Host.Dialogs.Clear();

            using (var fim = new CancellationTokenSource())
            {
                var leitor = new Thread(() =>
                {
                    try
                    {
                        Host.Invoke(Ligar);
                        string linha;
                        while ((linha = entrada.ReadLine()) != null)
                        {
                            linha = linha.Trim();
                            if (linha.Length == 0 || linha.StartsWith("#")) continue;
                            Escrever("> " + linha);
                            if (linha == "quit") break;
                            if (linha.StartsWith("wait ")) { Thread.Sleep(int.Parse(linha.Substring(5))); continue; }
                            try { Host.Invoke(() => Comando(linha)); }
                            catch (Exception e) { Escrever("error: " + (e.InnerException ?? e).Message); }
                            Thread.Sleep(50);
                        }
                    }
                    finally { fim.Cancel(); }
                }) { IsBackground = true };
                leitor.Start();
                Host.Loop(fim.Token);
                leitor.Join();
            }
        }

        /// <summary>What Android does when the app is launched.</summary>
        void Ligar()
        {
            ResourceIdManager.UpdateIdValues();
            _aplicacao = (Application)Application.Context;
            _aplicacao.OnCreate();
            var principal = _app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Iniciar(null, new Intent(_aplicacao, principal), -1);
        }

        void Iniciar(Activity origem, Intent intent, int codigo)
        {
            if (intent.Component == null || !typeof(Activity).IsAssignableFrom(intent.Component))
            {
                Fora(origem, intent, codigo);
                return;
            }
            var anterior = Atual;
            // Only ClearTask is checked before the stack is emptied here, whereas Android honours
            // that flag only together with NewTask.
            if ((intent.Flags & ActivityFlags.ClearTask) != 0)
            {
                foreach (var a in _pilha.ToList()) Destruir(a, a == anterior);
                _pilha.Clear();
                anterior = null;
            }
            anterior?.PerformPause();
            var nova = (Activity)Activator.CreateInstance(intent.Component);
            nova.Intent = intent;
            nova.Attach(_aplicacao);
            _pilha.Add(nova);
            if (codigo >= 0 && origem != null) _paraResultado[nova] = (origem, codigo);
            Escrever("screen: " + nova.GetType().Name);
            // Every activity is created with a null saved state. Nothing here recreates one from a
            // saved Bundle, as Android does after a configuration change.
            nova.PerformCreate(null);
            // An activity that calls finish in onCreate goes through pause, stop and destroy here,
            // whereas Android calls only onDestroy in that case.
            if (nova.IsFinishing) { Encerrar(nova); return; }
            nova.PerformStart();
            nova.PerformResume();
            if (anterior == null) return;
            if (anterior.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true || (anterior.Intent.Flags & ActivityFlags.NoHistory) != 0)
                Encerrar(anterior);
            else
                anterior.PerformStop();
        }

        /// <summary>An Intent that leaves the app (browser, e-mail, share, camera, gallery) is printed.</summary>
        void Fora(Activity origem, Intent intent, int codigo)
        {
            // The calling activity stays resumed, whereas on Android starting another app's
            // activity takes it through onPause and onStop. A result comes back only through the
            // photo command, so an external Intent that is never answered gets no result, where
            // Android would deliver a cancelled one.
            Escrever("intent: " + intent);
            var alvo = intent.Action == Intent.ActionChooser ? intent.GetParcelableExtra<Intent>(Intent.ExtraIntent) ?? intent : intent;
            if (codigo >= 0 && origem != null) _fotoPendente = (origem, codigo, alvo);
        }

        void Encerrar(Activity act)
        {
            int i = _pilha.IndexOf(act);
            if (i < 0) return;
            bool topo = act == Atual;
            _pilha.RemoveAt(i);
            // The finished activity is stopped and destroyed before the one below it gets its
            // result and resumes. On Android the one below resumes first, and the finished one's
            // onStop and onDestroy come after.
            Destruir(act, topo);
            if (_paraResultado.TryGetValue(act, out var r))
            {
                _paraResultado.Remove(act);
                // The result reaches the caller before its onRestart and onStart here, whereas
                // Android delivers onActivityResult after onStart, just before onResume.
                r.origem.PerformActivityResult(r.codigo, act.ResultCode, act.ResultData);
            }
            if (topo && Atual != null)
            {
                Escrever("screen: " + Atual.GetType().Name);
                Atual.PerformRestart();
                Atual.PerformStart();
                Atual.PerformResume();
            }
            else if (Atual == null) Escrever("app closed");
        }

        static void Destruir(Activity act, bool emFrente)
        {
            if (emFrente) act.PerformPause();
            act.PerformStop();
            act.PerformDestroy();
        }

        void Comando(string linha)
        {
            var partes = linha.Split(' ');
            string Arg(int i) => partes.Length > i ? partes[i] : throw new ArgumentException("missing argument");
            switch (partes[0])
            {
                case "screen": Tela(); break;
                case "type": Achar<TextView>(Arg(1)).Digitar(string.Join(" ", partes.Skip(2))); break;
                case "click": Achar<View>(Arg(1)).PerformClick(); break;
                case "check": Achar<CompoundButton>(Arg(1)).PerformClick(); break;
                case "select": Achar<Spinner>(Arg(1)).SetSelection(int.Parse(Arg(2))); break;
                case "item": Item(Achar<View>(Arg(1)), int.Parse(Arg(2))); break;
                case "dialog": Dialogo(Arg(1) == "yes"); break;
                case "back": Atual?.OnBackPressed(); break;
                case "photo": Foto(string.Join(" ", partes.Skip(1))); break;
                case "gps" when Arg(1) == "on" || Arg(1) == "off": Android.Locations.LocationManager.Ligar(Android.Locations.LocationManager.GpsProvider, Arg(1) == "on"); break;
                case "gps": Android.Locations.LocationManager.Fornecer(double.Parse(Arg(1), CultureInfo.InvariantCulture), double.Parse(Arg(2), CultureInfo.InvariantCulture)); break;
                case "push": Android.Gcm.GcmHost.Push(string.Join(" ", partes.Skip(1))); break;
                case "notification": Notificacao(); break;
                case "marker": Marcador(string.Join(" ", partes.Skip(1))); break;
                default: throw new ArgumentException("unknown command " + partes[0]);
            }
        }

        /// <summary>The views the user can reach: the open dialog's, then the current screen's.</summary>
        IEnumerable<View> Visiveis()
        {
            List<IHostDialog> dialogos;
            lock (Host.Dialogs) dialogos = Host.Dialogs.OfType<IHostDialog>().Reverse().ToList();
            foreach (var d in dialogos)
                if (d.Conteudo != null)
                    foreach (var v in d.Conteudo.Todos()) yield return v;
            if (Atual != null)
                foreach (var v in Atual.Conteudo.Todos()) yield return v;
        }

        /// <summary>The view named ID, or ID:N for the Nth view with that id in screen order; only a shown one can be used.</summary>
        T Achar<T>(string nome) where T : View
        {
            var partes = nome.Split(':');
            int id = ResourceTable.Id("Id", partes[0]);
            if (id == 0) throw new ArgumentException("no id " + partes[0]);
            var v = Visiveis().Where(x => x.Id == id).ElementAtOrDefault(partes.Length > 1 ? int.Parse(partes[1]) - 1 : 0) as T;
            if (v == null) throw new ArgumentException(nome + " is not on the screen");
            return v.IsShown ? v : throw new ArgumentException(nome + " is not shown");
        }

        /// <summary>A tap on the last notification posted and still shown.</summary>
        void Notificacao()
        {
            var ativas = Android.App.NotificationManager.Ativas();
            var ultima = Android.App.NotificationManager.Mostradas().LastOrDefault(ativas.ContainsValue) ?? throw new InvalidOperationException("no notification");
            Android.App.NotificationManager.Abrir(ativas.First(a => a.Value == ultima).Key);
        }

        /// <summary>A tap on a marker of the map on the screen, by its title or its position in the map's list.</summary>
        void Marcador(string qual)
        {
            var mapa = Visiveis().OfType<Android.Gms.Maps.MapView>().FirstOrDefault(m => m.IsShown)?.Map ?? throw new ArgumentException("no map on the screen");
            Android.Gms.Maps.Model.Marker m;
            lock (mapa) m = int.TryParse(qual, out var n) ? mapa.Markers.ElementAtOrDefault(n) : mapa.Markers.FirstOrDefault(x => x.Title == qual);
            mapa.PerformMarkerClick(m ?? throw new ArgumentException("no marker " + qual));
        }

        void Item(View v, int pos)
        {
            switch (v)
            {
                case AutoCompleteTextView ac: ac.EscolherSugestao(pos); break;
                case ListView lv:
                    var linha = lv.GetChildAt(pos) ?? throw new ArgumentException("no row " + pos);
                    if (!lv.PerformItemClick(linha, pos, lv.Adapter.GetItemId(pos))) linha.PerformClick();
                    break;
                case ViewGroup g:
                    (g.GetChildAt(pos) ?? throw new ArgumentException("no row " + pos)).PerformClick();
                    break;
                default: throw new ArgumentException("not a list");
            }
        }

        void Dialogo(bool sim)
        {
            IHostDialog d;
            lock (Host.Dialogs) d = Host.Dialogs.OfType<IHostDialog>().LastOrDefault();
            if (d == null) throw new InvalidOperationException("no dialog open");
            d.Responder(sim);
        }

        /// <summary>Answers the pending camera or gallery Intent with a picture file.</summary>
        void Foto(string arquivo)
        {
            if (_fotoPendente == null) throw new InvalidOperationException("no camera or gallery open");
            var (origem, codigo, intent) = _fotoPendente.Value;
            _fotoPendente = null;
            var destino = intent.GetParcelableExtra<Android.Net.Uri>(Android.Provider.MediaStore.ExtraOutput);
            Intent dados = null;
            if (destino != null) File.Copy(arquivo, destino.Path, true);
            else dados = new Intent().SetData(Android.Net.Uri.FromFile(new Java.IO.File(arquivo)));
            origem.PerformActivityResult(codigo, Result.Ok, dados);
        }

        /// <summary>The current screen: each view with an id, its type, text and visibility; list rows.</summary>
        void Tela()
        {
            if (Atual == null) { Escrever("no screen"); return; }
            Escrever("screen: " + Atual.GetType().Name);
            var ordem = Visiveis().ToList();
            List<IHostDialog> dialogos;
            lock (Host.Dialogs) dialogos = Host.Dialogs.OfType<IHostDialog>().Reverse().ToList();
            foreach (var d in dialogos)
            {
                Escrever("  dialog: " + d.Descricao);
                if (d.Conteudo != null) Descrever(d.Conteudo, "    ", ordem);
            }
            Descrever(Atual.Conteudo, "  ", ordem);
        }

        /// <summary>A view with an id is printed by its name; the second and later views with the same id as NAME:N.</summary>
        void Descrever(View v, string recuo, List<View> ordem)
        {
            var nome = v.Id > 0 ? ResourceTable.Name("Id", v.Id) : null;
            if (nome != null)
            {
                int n = ordem.Where(x => x.Id == v.Id).ToList().IndexOf(v) + 1;
                if (n > 1) nome += ":" + n;
                var texto = v is TextView t ? " \"" + t.Text + "\"" : "";
                var estado = v.Visibility != ViewStates.Visible ? " [" + v.Visibility.ToString().ToLower() + "]" : "";
                if (v is CompoundButton c && c.Checked) estado += " [checked]";
                if (!v.Enabled) estado += " [disabled]";
                if (v is Spinner s && s.SelectedItem != null) texto = " \"" + s.SelectedItem + "\"";
                if (v is ImageView img && img.Drawable != null && img.Drawable.ResourceId != 0) estado += " [" + ResourceTable.Name("Drawable", img.Drawable.ResourceId) + "]";
                Escrever(recuo + nome + " (" + v.GetType().Name + ")" + texto + estado);
            }
            if (v is Android.Gms.Maps.MapView mapa)
                lock (mapa.Map)
                {
                    foreach (var m in mapa.Map.Markers) Escrever(recuo + "  marker: " + m);
                    foreach (var p in mapa.Map.Polylines) Escrever(recuo + "  line: " + string.Join(" ", p.Points));
                    foreach (var c in mapa.Map.Circles) Escrever(recuo + "  circle: " + c.Center);
                    Escrever(recuo + "  camera: " + mapa.Map.CameraPosition);
                }
            if (v is AutoCompleteTextView ac && ac.Adapter != null)
                for (int i = 0; i < ac.Adapter.Count; i++)
                    Escrever(recuo + "  [" + i + "] " + ac.Adapter.GetItem(i));
            if (v is AdapterView lista && !(v is Spinner))
            {
                for (int i = 0; i < lista.ChildCount; i++)
                    Escrever(recuo + "  [" + i + "] " + string.Join(" | ", lista.GetChildAt(i).Todos().OfType<TextView>()
                        .Where(x => x.IsShown && !string.IsNullOrEmpty(x.Text)).Select(x => x.Text)));
                return;
            }
            if (v is ViewGroup g && v.Visibility != ViewStates.Gone)
                foreach (var f in g.Filhos.ToList()) Descrever(f, nome != null ? recuo + "  " : recuo, ordem);
        }
    }
}
