/*
 * Lets a signed-in user change the password from three fields. The send button queues TrocarSenha
 * behind a loading area, which passes the previous, new and confirmation values to the profile
 * service. It stops if RespTokenChecker reports an expired account, and on success shows a toast
 * and opens PerfilAct.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.process;
using Android.Content;
using Calligraphy;

namespace br.com.lanraro.fretefacil.android
{
    /// <summary>
    /// NoHistory keeps this screen out of the back stack once the user leaves it, so returning from
    /// PerfilAct does not show the form again.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, NoHistory=true)]
    public class TrocarSenhaAct : MLActivity2
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.TrocarSenha);

            RenderHeader();
            RegisterMainInteraction();
            _(Resource.Id.buttonHome).Visibility = Android.Views.ViewStates.Invisible;
        }

        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(new CalligraphyContextWrapper(@base));
        }

        void TrocarSenha()
        {
            string senhaAnterior = _<EditText>(Resource.Id.senhaAnterior).Text;
            string senhaNova = _<EditText>(Resource.Id.senhaNova).Text;
            string confirmarSenha = _<EditText>(Resource.Id.confirmarSenha).Text;

            // All three values go to the service as typed; the new and confirmation fields are not
            // compared here.
            var resp = ProcessServices.Perfil.TrocarSenha(senhaAnterior, senhaNova, confirmarSenha);
            if (!RespTokenChecker.Check<string>(this, resp))
                return;

            if (resp.Success)
            {
                UiShowToast(string.Empty, "Senha alterada com sucesso.", true);
                StartActivity(typeof(PerfilAct));
            }
            else
            {
                UiShowToast(resp);                
            }

        }

        void RenderHeader()
        {
            var titulo = _<TextView>(Resource.Id.titulo);
            titulo.Text = GetString(Resource.String.trocar_senha_titulo);
        }
            
        void RegisterMainInteraction()
        {
            _(Resource.Id.enviar).Click += (d, e) => 
                {
                    QueueLoadingArea("Enviando...", () =>
                    {
                        TrocarSenha();
                    });
                    return;
                };
        }
    }
}
