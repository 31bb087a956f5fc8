/*
 * Second registration step: shows the favourite-route editor run by RotasFavoritasManager. When
 * continue is pressed, it stores the edited route list on the shared CadastroFormularioAct.Usuario
 * and then opens the vehicle step. Like the history step, it listens for "icone_notificacao"
 * broadcasts only between OnResume and OnPause.
 */
using Android.App;
using System;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.process;
using Android.Content;
using Calligraphy;
using Android.Widget;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.model;

namespace br.com.lanraro.fretefacil.android
{
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]			
	public class CadastroRotasFavoritasAct : MLActivity2
	{
		private RotasFavoritasManager _man;
		private ActivityUpdateReceiver _receiver;		

		public CadastroRotasFavoritasAct()
		{
		}

		protected override void OnCreate(Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.CadastroRotasFavoritasAct);				
			_<TextView>(Resource.Id.CampoTopTitle).Text = GetString(Resource.String.cadastro);	

			RegisterMainInteraction ();

			// Created after SetContentView because the manager renders into LayRotasFavoritas of
			// this layout as soon as it is constructed.
			_man = new RotasFavoritasManager (this);
			_receiver = new ActivityUpdateReceiver (this);
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			global::Android.App.Application.Context.RegisterReceiver (_receiver, new IntentFilter("icone_notificacao"));
		}

		protected override void OnPause()
		{
			base.OnPause ();
			global::Android.App.Application.Context.UnregisterReceiver (_receiver);
		}

		protected override void AttachBaseContext(Context @base)
		{
			base.AttachBaseContext(new CalligraphyContextWrapper(@base));
		}

		private void Cadastrar()
		{
			// There is no validation here, so an empty list is stored as it is and navigation
			// still happens.
			CadastroFormularioAct.Usuario.RotasFavoritas = _man.Rotas;

			NavVeiculosFavoritos ();
		}

		private void NavVeiculosFavoritos()
		{
			StartActivity (typeof(CadastroVeiculosAct));
		}

		private void RegisterMainInteraction()
		{
			_<Button> (Resource.Id.BtnContinuarCadastro).Click += (d, e) => 
				Queue(Cadastrar);
		}
	}
}
