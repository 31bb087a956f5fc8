using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// Fills a row view inflated from the adapter's row layout.
    /// </summary>
    public delegate void ArrayAdapterRenderDelegate(View rowView, int position, View convertView, ViewGroup parent);

    /// <summary>
    /// Builds the whole row view.
    /// </summary>
    public delegate View ArrayAdapterCreateDelegate(LayoutInflater inflater, int position, View convertView, ViewGroup parent);

    /// <summary>
    /// A list or spinner adapter of Length rows whose views come from a delegate: either the row
    /// layout is inflated and handed to render, or create builds the row. The rows' data stays with
    /// the caller; only the optional items are the adapter's own (a spinner's selected item).
    /// </summary>
    public class ArrayAdapterDelegate : BaseAdapter
    {
        private readonly Activity _act;
        private readonly int _rowLayoutResId;
        private readonly ArrayAdapterRenderDelegate _render;
        private readonly ArrayAdapterCreateDelegate _create;
        private readonly IList<string> _items;

        public ArrayAdapterDelegate(Activity act, int rowLayoutResId, ArrayAdapterRenderDelegate render)
            : this(act, rowLayoutResId, render, null)
        {
        }

        public ArrayAdapterDelegate(Activity act, int rowLayoutResId, ArrayAdapterRenderDelegate render, IList<string> items)
        {
            _act = act;
            _rowLayoutResId = rowLayoutResId;
            _render = render;
            _items = items;
        }

        public ArrayAdapterDelegate(Activity act, ArrayAdapterCreateDelegate create)
        {
            _act = act;
            _create = create;
        }

        /// <summary>
        /// The number of rows; set it before the adapter is given to the list.
        /// </summary>
        public int Length { get; set; }

        public override int Count
        {
            get { return Length; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            if (_items == null || position < 0 || position >= _items.Count) return null;
            return new Java.Lang.String(_items[position]);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            LayoutInflater inflater = _act.LayoutInflater;
            if (_create != null)
            {
                return _create(inflater, position, convertView, parent);
            }
            // A recycled row is filled again instead of inflating a new one.
            View rowView = convertView ?? inflater.Inflate(_rowLayoutResId, parent, false);
            _render(rowView, position, convertView, parent);
            return rowView;
        }
    }
}
