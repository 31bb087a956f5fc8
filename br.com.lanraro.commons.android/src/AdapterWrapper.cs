/*
 * Keeps its own list of items alongside the ArrayAdapter's internal list. Every mutating method
 * updates both lists in the same order and then calls NotifyDataSetChanged. Subclasses fill each
 * row through PopulateView.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace br.com.lanraro.commons.android
{
	public abstract class AdapterWrapper<T> : ArrayAdapter<T>
	{
		private int resource;
		private IList<T> values;

		/// <summary>
		/// Both lists start as separate copies of values, so later changes to the caller's list do
		/// not reach the adapter.
		/// </summary>
		public AdapterWrapper (Context context, int resource, IList<T> values) : base(context, resource, new List<T> (values))
		{
			this.resource = resource;
			this.values = new List<T> (values);
		}

		public void SetValues(IList<T> values) {
			// The input is copied before this.values is cleared, so passing the list returned by
			// GetValues still works.
			values = new List<T> (values);
			this.values.Clear ();
			this.Clear ();

			foreach (var item in values) {
				this.values.Add (item);
				this.Add (item);
			}

			this.NotifyDataSetChanged ();
		}

		public IList<T> GetValues() {
			return this.values;
		}

		public T GetValue(int position) {
			return this.values [position];
		}

		public void AddValue(T val) {
			this.values.Add (val);
			this.Add (val);
			this.NotifyDataSetChanged ();
		}

		public void AddValue(int position, T val) {
			this.values.Insert (position, val);
			this.Insert (val, position);
			this.NotifyDataSetChanged ();
		}

		public void RemoveValue(int position) {
			// The item is read by position before RemoveAt, because afterwards that position no
			// longer points to it.
			this.Remove (this.values [position]);
			this.values.RemoveAt (position);
			this.NotifyDataSetChanged ();
		}

		public void ClearValues() {
			this.values.Clear ();
			this.Clear ();
			this.NotifyDataSetChanged ();
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var inflater = (LayoutInflater) this.Context.GetSystemService(Context.LayoutInflaterService);
			// A new row is inflated on every call, and convertView is only passed on to
			// PopulateView.
			var rowView = inflater.Inflate (this.resource, parent, false);

			PopulateView (rowView, values [position], position, convertView, parent);

			return rowView;
		}

		protected abstract void PopulateView(View rowView, T item, int position, View convertView, ViewGroup parent);
	}
}
