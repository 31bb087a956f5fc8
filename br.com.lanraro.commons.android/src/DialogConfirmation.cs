using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// A message for the user to acknowledge: a title, a message and the Sim/Não buttons, either
    /// of which closes it.
    /// </summary>
    public class DialogConfirmation : DialogFragment
    {
        private const string ArgTitulo = "titulo";
        private const string ArgSubTitulo = "subtitulo";

        public static DialogConfirmation Create(string titulo, string subtitulo)
        {
            // The texts travel in the arguments, so a dialog recreated by the FragmentManager
            // shows them again.
            var args = new Bundle();
            args.PutString(ArgTitulo, titulo);
            args.PutString(ArgSubTitulo, subtitulo);
            return new DialogConfirmation { Arguments = args };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.dialog, container, false);

            string titulo = Arguments.GetString(ArgTitulo);
            var txtTitulo = view.FindViewById<TextView>(Resource.Id.title);
            txtTitulo.Text = titulo;
            txtTitulo.Visibility = string.IsNullOrEmpty(titulo) ? ViewStates.Gone : ViewStates.Visible;
            view.FindViewById<TextView>(Resource.Id.textDialogMessage).Text = Arguments.GetString(ArgSubTitulo);

            view.FindViewById(Resource.Id.btnDialogSim).Click += (s, e) => Dismiss();
            view.FindViewById(Resource.Id.btnDialogNao).Click += (s, e) => Dismiss();
            return view;
        }
    }
}
