using System;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Widget;

namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// Suggestions for an AutoCompleteTextView: once MinChars characters are typed and the user
    /// has stopped typing for Delay milliseconds, search runs off the UI thread; its results become
    /// the adapter's rows, each drawn through render.
    /// </summary>
    public class AutoCompleteAdapter<T> : AdapterWrapper<T>
    {
        private readonly Func<string, IList<T>> _search;
        private readonly Action<View, T, int, View, ViewGroup> _render;
        private readonly int _minChars;
        private readonly int _delay;
        private readonly Filter _filter;

        /// <param name="minChars">Characters typed before a search starts.</param>
        /// <param name="delay">Milliseconds without typing before a search starts; a newer text
        /// replaces a search that has not started.</param>
        public AutoCompleteAdapter(Activity act, int rowLayoutResId, Func<string, IList<T>> search,
            Action<View, T, int, View, ViewGroup> render, int minChars, int delay)
            : base(act, rowLayoutResId, new List<T>())
        {
            _search = search;
            _render = render;
            _minChars = minChars;
            _delay = delay;
            _filter = new SearchFilter(this);
        }

        public override Filter Filter
        {
            get { return _filter; }
        }

        protected override void PopulateView(View rowView, T item, int position, View convertView, ViewGroup parent)
        {
            _render(rowView, item, position, convertView, parent);
        }

        private class Results : Java.Lang.Object
        {
            public IList<T> Items;
        }

        private class SearchFilter : Filter
        {
            private readonly AutoCompleteAdapter<T> _adapter;
            private int _ultimo;

            public SearchFilter(AutoCompleteAdapter<T> adapter)
            {
                _adapter = adapter;
            }

            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                int pedido = Interlocked.Increment(ref _ultimo);
                string prefixo = constraint == null ? string.Empty : constraint.ToString();
                IList<T> itens = new List<T>();
                if (prefixo.Length >= _adapter._minChars)
                {
                    Thread.Sleep(_adapter._delay);
                    // A text typed during the wait has its own search: this one is dropped.
                    if (pedido != Volatile.Read(ref _ultimo)) return null;
                    // A failed search (null) shows no suggestions.
                    itens = _adapter._search(prefixo) ?? new List<T>();
                }
                return new FilterResults { Values = new Results { Items = itens }, Count = itens.Count };
            }

            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                if (results == null) return;
                _adapter.SetValues(((Results) results.Values).Items);
            }
        }
    }
}
