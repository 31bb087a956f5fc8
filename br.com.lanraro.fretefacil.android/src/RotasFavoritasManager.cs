/*
 * Builds and edits a list of origin/destination state pairs inside the LayRotasFavoritas layout of
 * the given activity. The states are loaded once from ProcessServices.Trajeto.ListarEstados. Every
 * change (set, add, remove, alter) rebuilds all rows from _rotas: one row per route with a remove
 * button, then a trailing empty row whose add button or spinner selection appends a new route.
 * Spinner position 0 is a placeholder, so state i of _estados sits at position i + 1.
 */
using Android.App;
using System;
using System.Collections.Generic;
using br.com.lanraro.fretefacil.model;
using System.Linq;
using Android.Widget;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.process;
using Android.Graphics;
using Android.Views;

namespace br.com.lanraro.fretefacil.android
{	
	public class RotasFavoritasManager
	{
		private Activity _act;
		private List<Rota> _rotas;
		private IList<Estado> _estados;

		public RotasFavoritasManager (Activity act, List<Rota> rotas)
		{
			_act = act;
			// States must be loaded before Rotas is assigned, because the setter renders
			// immediately and the spinners read _estados.
			_estados = ProcessServices.Trajeto.ListarEstados ();
			Rotas = rotas;
		}	

		public RotasFavoritasManager (Activity act)
			: this(act, new List<Rota>())
		{
		}

		public List<Rota> Rotas {
			get {
				return _rotas;
			}
			set {
				_rotas = value;
				RenderRotas ();
			}
		}

		private void AdicionarRota(Estado origem, Estado destino, bool alertar)
		{
			// Position 0 maps to null, so a route is added only once both spinners hold a real
			// state. Selection events pass alertar false, so half-filled rows stay silent, while
			// the add button passes true to show the toast.
			if (origem == null || destino == null) {
				if (alertar)
					MLActivity2.UiShowToast (_act, "Inválido", "Selecione os estados", false);
				return;
			}
			
			Rota newRota = new Rota ();
			newRota.Origem = origem;
			newRota.Destino = destino;
			Rotas.Add (newRota);
			RenderRotas ();
		}

		private void RemoverRota(Rota rota)
		{
			Rotas.Remove (rota);
			RenderRotas ();
		}

		private void AlterarRota(Rota rota, Estado origem, Estado destino)
		{
			if (origem == null || destino == null)
				return;
			
			// Compared by IdEstado: when the selection already matches the route, as with the
			// events raised after RenderRota calls SetSelection, nothing changes and no re-render
			// happens, so rendering does not feed back into itself.
			if (rota.Origem.IdEstado == origem.IdEstado && rota.Destino.IdEstado == destino.IdEstado)
				return;		
			
			rota.Origem = origem;
			rota.Destino = destino;
			RenderRotas ();
		}

		private IList<string> ObterSiglasEstados(bool origem)
		{
			IList<string> ret = new List<string>();
			if(origem)
				ret.Add("Origem");
			else
				ret.Add("Destino");
			
			foreach (Estado estado in _estados)
				ret.Add (estado.SiglaEstado);
			
			return ret;
		}

		/// <summary>
		/// Inverse of ObterPosicaoDoEstado: with states [SP, RJ, MG], position 2 returns RJ
		/// (_estados[1]) and position 0 returns null.
		/// </summary>
		private Estado ObterEstadoDaPosicao(int pos)
		{
			if (pos == 0)
				return null;
			
			return _estados[pos - 1];
		}

		private int ObterPosicaoDoEstado(Estado estado)
		{
			// Matches by SiglaEstado rather than by object identity; a state not in the list gives
			// 0, which shows the placeholder.
			for (int i = 0; i < _estados.Count; i++) {
				if (_estados [i].SiglaEstado == estado.SiglaEstado)
					return i + 1;
			}

			return 0;
		}

		private void RenderRotas()
		{						
			LinearLayout view = _act._<LinearLayout>(Resource.Id.LayRotasFavoritas);			
			// No row is updated in place; each call recreates every row, its handlers and its
			// selections from _rotas.
			view.RemoveAllViews ();

			LinearLayout.LayoutParams param = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);			
			param.SetMargins (15, 15, 15, 15);

			foreach(Rota rota in _rotas) {          
				View rowView = _act.LayoutInflater.Inflate(Resource.Layout.RotasFavoritasViewItem, null);                     
				rowView.LayoutParameters = param;
				RenderRota(rowView, rota);                        
				view.AddView(rowView);                      
			}   

			// The trailing row gets no SetSelection, so both spinners start on the placeholder and
			// no route is added until both sides are chosen.
			View newView = _act.LayoutInflater.Inflate(Resource.Layout.RotasFavoritasViewItem, null);                     
			newView.LayoutParameters = param;
			PopulateSpinners (newView);
			RegisterAddInteraction (newView);
			view.AddView(newView);    			
		}

		private void RenderRota(View rowView, Rota rota)
		{
			PopulateSpinners (rowView);
			RegisterChangeInteractions (rowView, rota);

			Spinner spinnerOrigem = rowView._<Spinner> (Resource.Id.SpinRotaOrigem);
			Spinner spinnerDestino = rowView._<Spinner> (Resource.Id.SpinRotaDestino);

			spinnerOrigem.SetSelection (ObterPosicaoDoEstado (rota.Origem));
			spinnerDestino.SetSelection (ObterPosicaoDoEstado (rota.Destino));

			RegisterRemoveInteraction (rowView, rota);
		}

		private void PopulateSpinners(View rowView)
		{
			Spinner spinnerOrigem = rowView._<Spinner>(Resource.Id.SpinRotaOrigem);
			Spinner spinnerDestino = rowView._<Spinner> (Resource.Id.SpinRotaDestino);

			IList<string> siglasOrigem = ObterSiglasEstados (true);
			IList<string> siglasDestino = ObterSiglasEstados (false);
					
			ArrayAdapterDelegate adapterOrigem =  new ArrayAdapterDelegate(_act, Resource.Layout.SpinItem, (v, position, convertView, parent) => {
				TextView tv = (TextView)v;
				tv.Text = siglasOrigem[position];
				// Placeholder entries ("Origem" or "Destino") are drawn in light gray to set them
				// apart from the state abbreviations.
				if(tv.Text.Contains("Origem") || tv.Text.Contains("Destino"))
					tv.SetTextColor(Color.LightGray); 
			}, siglasOrigem);

			ArrayAdapterDelegate adapterDestino = new ArrayAdapterDelegate(_act, Resource.Layout.SpinItem, (v, position, convertView, parent) => {
				TextView tv = (TextView) v;
				tv.Text = siglasDestino[position];
				if(tv.Text.Contains("Origem") || tv.Text.Contains("Destino"))
					tv.SetTextColor(Color.LightGray); 
			}, siglasDestino);

			adapterOrigem.Length = siglasOrigem.Count;
			adapterDestino.Length = siglasDestino.Count;

			spinnerOrigem.Adapter = adapterOrigem;
			spinnerDestino.Adapter = adapterDestino;
		}

		private void RegisterChangeInteractions(View rowView, Rota rota)
		{
			Spinner spinnerOrigem = rowView._<Spinner> (Resource.Id.SpinRotaOrigem);
			Spinner spinnerDestino = rowView._<Spinner> (Resource.Id.SpinRotaDestino);
			// One handler serves both spinners and always reads both current positions, so
			// changing either side updates the whole pair.
			EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs> changeHandler = (d, e) => AlterarRota (
				rota, 
				ObterEstadoDaPosicao (spinnerOrigem.SelectedItemPosition), 
				ObterEstadoDaPosicao (spinnerDestino.SelectedItemPosition));
			
			spinnerOrigem.ItemSelected += changeHandler;
			spinnerDestino.ItemSelected += changeHandler;
		}

		private void RegisterAddInteraction(View rowView)
		{
			Button btnAddRemove = rowView._<Button> (Resource.Id.BtnAdicionarRota);			
			btnAddRemove.SetBackgroundResource (Resource.Drawable.add_icon);

			Spinner spinnerOrigem = rowView._<Spinner> (Resource.Id.SpinRotaOrigem);
			Spinner spinnerDestino = rowView._<Spinner> (Resource.Id.SpinRotaDestino);
			// Selecting states in the trailing row adds the route as soon as both spinners are
			// set. AdicionarRota then re-renders, which replaces this row with a fresh empty one.
			EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs> changeHandler = (d, e) => AdicionarRota (
				ObterEstadoDaPosicao (spinnerOrigem.SelectedItemPosition), 
				ObterEstadoDaPosicao (spinnerDestino.SelectedItemPosition), 
				false);

			spinnerOrigem.ItemSelected += changeHandler;
			spinnerDestino.ItemSelected += changeHandler;

			btnAddRemove.Click += (d, e) => AdicionarRota (
				ObterEstadoDaPosicao (spinnerOrigem.SelectedItemPosition), 
				ObterEstadoDaPosicao (spinnerDestino.SelectedItemPosition), 
				true);
		}

		private void RegisterRemoveInteraction(View rowView, Rota rota)
		{
			Button btnAddRemove = rowView._<Button> (Resource.Id.BtnAdicionarRota);			
			btnAddRemove.SetBackgroundResource (Resource.Drawable.remove_x);
			btnAddRemove.Click += (d, e) => RemoverRota (rota);
		}
	}
}
