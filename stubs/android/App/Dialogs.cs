// Stand-in for the Android host: fragments, dialogs and progress. A shown dialog is printed and kept
// open in Host.Dialogs until dismissed; the device answers the newest one.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    /// <summary>What the device needs of an open dialog: its views, and a yes/no answer.</summary>
    public interface IHostDialog
    {
        View Conteudo { get; }
        string Descricao { get; }
        void Responder(bool sim);
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; private set; }
        public int Id { get; private set; }
        public string Tag { get; internal set; }
        public Bundle Arguments { get; set; }
        public View View { get; private set; }
        public FragmentManager FragmentManager => Activity?.FragmentManager;

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }

        internal void Anexar(Activity act, int id) { Activity = act; Id = id; }
        internal View CriarView(Activity act, ViewGroup container)
        {
            Activity = act;
            OnCreate(null);
            View = OnCreateView(new LayoutInflater(act), container, null);
            OnActivityCreated(null);
            return View;
        }
    }

    public class DialogFragment : Fragment, IHostDialog
    {
        /// <summary>
        /// Nothing in this stub reads Cancelable; on Android, false keeps Back and touches outside
        /// the dialog from dismissing it.
        /// </summary>
        public bool Cancelable { get; set; } = true;
        public View Conteudo => View;
        public string Descricao => string.Join(" | ", View?.Todos().OfType<Android.Widget.TextView>().Where(t => !string.IsNullOrEmpty(t.Text)).Select(t => t.Text) ?? new string[0]);

        public void Show(FragmentManager manager, string tag)
        {
            Tag = tag;
            Host.RunOnUi(() =>
            {
                CriarView(manager.Activity, null);
                manager.Adicionar(this);
                lock (Host.Dialogs) Host.Dialogs.Add(this);
                Host.Print("dialog: " + Descricao);
            });
        }

        public virtual void Dismiss()
        {
            lock (Host.Dialogs) Host.Dialogs.Remove(this);
            FragmentManager?.Remover(this);
        }

        /// <summary>"yes" clicks the dialog's first button, "no" its last (or dismisses it).</summary>
        public virtual void Responder(bool sim)
        {
            var botoes = View?.Todos().OfType<Android.Widget.Button>().Where(b => b.HasClickHandler).ToList() ?? new List<Android.Widget.Button>();
            if (botoes.Count == 0) { Dismiss(); return; }
            (sim ? botoes.First() : botoes.Last()).PerformClick();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly List<Fragment> _fragmentos = new List<Fragment>();
        public FragmentManager(Activity activity) { Activity = activity; }
        public Activity Activity { get; }

        internal void Adicionar(Fragment f) { lock (_fragmentos) if (!_fragmentos.Contains(f)) _fragmentos.Add(f); }
        internal void Remover(Fragment f) { lock (_fragmentos) _fragmentos.Remove(f); }

        public Fragment FindFragmentById(int id) { lock (_fragmentos) return _fragmentos.LastOrDefault(f => f.Id == id); }
        public Fragment FindFragmentByTag(string tag) { lock (_fragmentos) return _fragmentos.LastOrDefault(f => f.Tag == tag); }
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager _fm;
        readonly List<Action> _passos = new List<Action>();
        internal FragmentTransaction(FragmentManager fm) { _fm = fm; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag = null)
        {
            _passos.Add(() =>
            {
                fragment.Tag = tag;
                fragment.Anexar(_fm.Activity, containerViewId);
                var container = _fm.Activity.FindViewById<ViewGroup>(containerViewId);
                var v = fragment.CriarView(_fm.Activity, container);
                if (v != null) container?.AddView(v);
                _fm.Adicionar(fragment);
            });
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag = null)
        {
            // This stub only clears the container's views; on Android, Replace also removes from
            // the manager the fragments added to that container.
            _passos.Add(() => _fm.Activity.FindViewById<ViewGroup>(containerViewId)?.RemoveAllViews());
            return Add(containerViewId, fragment, tag);
        }

        public FragmentTransaction Remove(Fragment fragment) { _passos.Add(() => _fm.Remover(fragment)); return this; }
        /// <summary>
        /// The steps run at once here and 0 is returned; on Android, Commit schedules them on the
        /// main thread and returns the back stack entry id, or a negative number when none was
        /// added.
        /// </summary>
        public int Commit() { foreach (var p in _passos) p(); return 0; }
    }

    public interface IDialogInterface : IJavaObject
    {
        void Dismiss();
        void Cancel();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface, IHostDialog
    {
        public Dialog(Context context) { Context = context; }
        public Context Context { get; }
        public bool IsShowing { get; private set; }
        public virtual View Conteudo => null;
        public virtual string Descricao => "";

        public virtual void Show()
        {
            Host.RunOnUi(() =>
            {
                IsShowing = true;
                lock (Host.Dialogs) Host.Dialogs.Add(this);
                Host.Print("dialog: " + Descricao);
            });
        }

        public void Dismiss()
        {
            IsShowing = false;
            lock (Host.Dialogs) Host.Dialogs.Remove(this);
        }

        public void Cancel() => Dismiss();
        /// <summary>
        /// This stub ignores the flag, unlike Android, where it sets whether Back cancels the
        /// dialog.
        /// </summary>
        public void SetCancelable(bool flag) { }
        public virtual void Responder(bool sim) => Dismiss();
    }

    public class AlertDialog : Dialog
    {
        string _titulo, _mensagem, _sim, _nao;
        EventHandler<DialogClickEventArgs> _aoSim, _aoNao;
        View _view;

        AlertDialog(Context ctx) : base(ctx) { }

        public override View Conteudo => _view;
        public override string Descricao => string.Join(" | ", new[] { _titulo, _mensagem, _sim == null ? null : "[yes: " + _sim + "]", _nao == null ? null : "[no: " + _nao + "]" }.Where(s => !string.IsNullOrEmpty(s)));

        public override void Responder(bool sim)
        {
            Dismiss();
            if (sim) _aoSim?.Invoke(this, new DialogClickEventArgs(-1));
            else _aoNao?.Invoke(this, new DialogClickEventArgs(-2));
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog _d;
            public Builder(Context context) { _d = new AlertDialog(context); }
            public Builder SetTitle(string title) { _d._titulo = title; return this; }
            public Builder SetTitle(int title) => SetTitle(_d.Context.GetString(title));
            public Builder SetMessage(string message) { _d._mensagem = message; return this; }
            public Builder SetMessage(int message) => SetMessage(_d.Context.GetString(message));
            public Builder SetView(View view) { _d._view = view; return this; }
            /// <summary>
            /// This stub ignores the flag, while Android's builder passes it on to the dialog it
            /// creates.
            /// </summary>
            public Builder SetCancelable(bool cancelable) => this;
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { _d._sim = text; _d._aoSim = handler; return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { _d._nao = text; _d._aoNao = handler; return this; }
            public Builder SetPositiveButton(int text, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(_d.Context.GetString(text), handler);
            public Builder SetNegativeButton(int text, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(_d.Context.GetString(text), handler);
            /// <summary>
            /// Every call returns the same dialog here, while Android's Create builds a new one
            /// each time.
            /// </summary>
            public AlertDialog Create() => _d;
            public AlertDialog Show() { _d.Show(); return _d; }
        }
    }

    public class ProgressDialog : Dialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public string Message { get; private set; }
        public override string Descricao => "progress: " + Message;
        public void SetMessage(string message) => Message = message;

        /// <summary>
        /// This stub only prints the message: unlike Dialog.Show, IsShowing stays false and the
        /// dialog never enters Host.Dialogs, while on Android it is shown.
        /// </summary>
        public override void Show()
        {
            Host.RunOnUi(() => { Host.Print("progress: " + Message); });
        }

        public static ProgressDialog Show(Context context, string title, string message) => Show(context, title, message, false);
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var p = new ProgressDialog(context) { Message = message };
            p.Show();
            return p;
        }
    }
}
