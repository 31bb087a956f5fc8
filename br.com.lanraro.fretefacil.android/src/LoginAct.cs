/*
 * Shows the login screen and moves signed-in users on. On creation it queues an attempt with the
 * parameterless Login overload and, on success, routes the same way a manual login does.
 * FazerLogin does the same with the typed credentials and shows a toast on failure. Transportador
 * accounts whose premium or one-month trial period has passed go to ContaExpiradaAct instead of
 * the springboard. The other buttons open sign-up, password recovery and driver login.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using br.com.lanraro.commons;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;
using br.com.lanraro.fretefacil.process;
using Calligraphy;

namespace br.com.lanraro.fretefacil.android
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class LoginAct : MLActivity2
	{
		#region MCActivity

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.LoginView);

			Queue(IniciarComToken);
			RegisterMainInteraction();
		}

        protected override void AttachBaseContext(Android.Content.Context @base)
        {
            base.AttachBaseContext(new CalligraphyContextWrapper(@base));
        }

        #endregion

        #region App

        void IniciarComToken()
		{
			OpResponse<LoginResponse> resp = null;

			LoadingArea("Carregando...", () => resp = ProcessServices.Perfil.Login());

			// A failed automatic login shows nothing and leaves the form for manual entry.
			if (resp.Success)
			{
				if (ProcessServices.Perfil.UsuarioLogado.TipoConta == TipoConta.Transportador)
				{
					bool emTeste = false;
					// DateTime.MinValue marks an account with no premium expiry, so the trial
					// start plus one month becomes the deadline. AddMonths clamps, so a trial
					// started on day 31 ends on the last day of the following month. emTeste is
					// true once the deadline has passed.
					if (ProcessServices.Perfil.UsuarioLogado.ExpiracaoPremium == DateTime.MinValue)
					{
						emTeste = ProcessServices.Perfil.UsuarioLogado.DataAssinaturaTeste.AddMonths(1) < DateTime.Now;
					}
					else
						emTeste = ProcessServices.Perfil.UsuarioLogado.ExpiracaoPremium < DateTime.Now;

					if (emTeste)
					{
                        NavContaExpirada();
						return;
					}
				}
				// Embarcador accounts skip the expiry check and always reach the springboard.
				NavSpringboard();
			}
		}

		void FazerLogin()
		{
			var email = _<TextView>(Resource.Id.loginemail).Text;
			var senha = _<TextView>(Resource.Id.loginsenha).Text;

			OpResponse<LoginResponse> resp = null;

			LoadingArea("Carregando...",
				() => resp = ProcessServices.Perfil.Login(email, senha));

			if (resp.Success)
			{
				// Same expiry rule as IniciarComToken; a change to one must be mirrored in the
				// other.
				if (ProcessServices.Perfil.UsuarioLogado.TipoConta == TipoConta.Transportador)
				{
				    var emTeste = false;
                    if (ProcessServices.Perfil.UsuarioLogado.ExpiracaoPremium == DateTime.MinValue)
                    {
                        emTeste = ProcessServices.Perfil.UsuarioLogado.DataAssinaturaTeste.AddMonths(1) < DateTime.Now;
                    } else
                        emTeste = ProcessServices.Perfil.UsuarioLogado.ExpiracaoPremium < DateTime.Now;

					if (emTeste)
					{
                        NavContaExpirada();
                        return;
					}
				}
				NavSpringboard();
			}
			else
			{
				UiShowToast<LoginResponse>(resp);
			}
		}

		void NavSpringboard()
		{
			// Clearing the task keeps Back from returning to the login screen; the transition
			// override must follow the StartActivity call to apply to it.
			StartActivityClearTask(typeof(SpringboardAct));
			OverridePendingTransition(Resource.Animation.slide_left_primary, Resource.Animation.slide_left_primary_out);
		}
		void NavCadastro()
		{
		   StartActivity(typeof(CadastroTipocontaAct));
		}
		void NavEsqueciSenha()
		{
			StartActivity(typeof(EsqueciSenhaAct));
		}
		void NavMotorista()
		{
            StartActivity(typeof(MotoristaLoginAct));
		}
        void NavContaExpirada()
        {
            StartActivity(typeof(ContaExpiradaAct));
        }

        #endregion

        #region Interaction

        void RegisterMainInteraction()
		{
			_(Resource.Id.loginbotao).Click +=
				(d, e) => Queue(FazerLogin);

			_(Resource.Id.logincadastrar).Click +=
				 (d, e) =>
					 NavCadastro();

			_(Resource.Id.esqueciSenha).Click +=
				 (d, e) =>
					 NavEsqueciSenha();

			_(Resource.Id.logincomomotorista).Click +=
				 (d, e) =>
					 NavMotorista();
		}

		#endregion
	}
}
