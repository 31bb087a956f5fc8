// Stand-in for the Android host: adapters and the views that show them. A ListView builds a row
// view for each item of its adapter whenever the adapter changes; a Spinner shows its selected row.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Adapters and the views that show them, imitating Android.Widget: a ListView or Spinner
    /// registers an observer with its adapter and rebuilds its rows on the UI thread on each
    /// change, without scrolling or view recycling.
    /// </summary>
    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(DataSetObserver observer);
        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter { }
    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<DataSetObserver> _observers = new List<DataSetObserver>();
        protected BaseAdapter() { }
        protected BaseAdapter(IntPtr handle, JniHandleOwnership transfer) { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
        public virtual bool HasStableIds => false;
        public virtual bool IsEmpty => Count == 0;

        public void RegisterDataSetObserver(DataSetObserver observer) { lock (_observers) _observers.Add(observer); }
        public void UnregisterDataSetObserver(DataSetObserver observer) { lock (_observers) _observers.Remove(observer); }

        public virtual void NotifyDataSetChanged()
        {
            List<DataSetObserver> obs;
            lock (_observers) obs = _observers.ToList();
            foreach (var o in obs) o.OnChanged();
        }

        /// <summary>
        /// This calls OnChanged on the observers, whereas Android calls OnInvalidated.
        /// </summary>
        public virtual void NotifyDataSetInvalidated() => NotifyDataSetChanged();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object ?? new Java.Lang.String(this[position]?.ToString());
    }

    public class ArrayAdapter<T> : BaseAdapter<T>, IFilterable
    {
        readonly Context _ctx;
        readonly int _layout;
        readonly List<T> _itens;

        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, new List<T>()) { }
        /// <summary>
        /// The items are copied, so later changes to the caller's list go unseen; Android keeps the
        /// given list.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) { _ctx = context; _layout = textViewResourceId; _itens = objects.ToList(); }
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : this(context, textViewResourceId, (IList<T>)objects) { }

        public Context Context => _ctx;
        public override int Count => _itens.Count;
        public override T this[int position] => _itens[position];
        public override long GetItemId(int position) => position;
        public void Add(T item) { _itens.Add(item); NotifyDataSetChanged(); }
        public void AddAll(ICollection<T> items) { _itens.AddRange(items); NotifyDataSetChanged(); }
        public void Clear() { _itens.Clear(); NotifyDataSetChanged(); }
        public void Remove(T item) { _itens.Remove(item); NotifyDataSetChanged(); }
        public void Insert(T item, int index) { _itens.Insert(index, item); NotifyDataSetChanged(); }
        public int GetPosition(T item) => _itens.IndexOf(item);
        /// <summary>
        /// Ignored here, so drop-down rows use the main layout through GetView, unlike Android.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }
        /// <summary>
        /// Null here, whereas Android's ArrayAdapter returns a filter over its items.
        /// </summary>
        public virtual Filter Filter => null;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var v = convertView ?? LayoutInflater.From(_ctx).Inflate(_layout, parent, false);
            // A row with no TextView is left as is; Android throws when no field id was given and
            // the resource itself is not a TextView.
            var tv = v as TextView ?? v.Todos().OfType<TextView>().FirstOrDefault();
            if (tv != null) tv.Text = _itens[position]?.ToString();
            return v;
        }
    }

    public interface IFilterable : IJavaObject
    {
        Filter Filter { get; }
    }

    /// <summary>Filters off the UI thread, then publishes the results on it.</summary>
    public abstract class Filter : Java.Lang.Object
    {
        protected Filter() { }
        protected Filter(IntPtr handle, JniHandleOwnership transfer) { }

        protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);
        protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);

        public void InvokeFilter(Java.Lang.ICharSequence constraint)
        {
            // Every call gets its own pool work item and every result is published, possibly out
            // of order; Android drops a pending request when a newer one comes.
            System.Threading.ThreadPool.QueueUserWorkItem(_ =>
            {
                var r = PerformFiltering(constraint);
                Host.RunOnUi(() => PublishResults(constraint, r));
            });
        }

        public class FilterResults : Java.Lang.Object
        {
            public Java.Lang.Object Values { get; set; }
            public int Count { get; set; }
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public const int InvalidPosition = -1;
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;

        protected abstract IAdapter Dados { get; }

        /// <summary>What the device's "item" does: the row's click runs.</summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }

        protected void RaiseItemSelected(int position)
        {
            // The id is the position, not the adapter's GetItemId as on Android;
            // Spinner.SelectedItemId does the same.
            if (position >= 0) ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(0), position, position));
            else NothingSelected?.Invoke(this, new NothingSelectedEventArgs(this));
        }

        public Java.Lang.Object GetItemAtPosition(int position) => Dados?.GetItem(position);

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }

        public class NothingSelectedEventArgs : EventArgs
        {
            public NothingSelectedEventArgs(AdapterView parent) { Parent = parent; }
            public AdapterView Parent { get; }
        }
    }

    public abstract class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ScrollEventArgs> Scroll;
        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;
        public int FirstVisiblePosition => 0;
        public int LastVisiblePosition => ChildCount - 1;

        /// <summary>What the device does after the rows change: the list reports its scroll position.</summary>
        protected void RaiseScroll() => Scroll?.Invoke(this, new ScrollEventArgs(this, FirstVisiblePosition, ChildCount, ChildCount));

        public class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            { View = view; FirstVisibleItem = firstVisibleItem; VisibleItemCount = visibleItemCount; TotalItemCount = totalItemCount; }
            public AbsListView View { get; }
            public int FirstVisibleItem { get; }
            public int VisibleItemCount { get; }
            public int TotalItemCount { get; }
        }

        public class ScrollStateChangedEventArgs : EventArgs
        {
            public ScrollStateChangedEventArgs(AbsListView view, ScrollState state) { View = view; ScrollState = state; }
            public AbsListView View { get; }
            public ScrollState ScrollState { get; }
        }
    }

    public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

    public class ListView : AbsListView
    {
        IListAdapter _adapter;
        readonly Observador _obs;

        public ListView(Context context) : base(context) { _obs = new Observador(this); }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { _obs = new Observador(this); }

        protected override IAdapter Dados => _adapter;

        public IListAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter?.UnregisterDataSetObserver(_obs);
                _adapter = value;
                _adapter?.RegisterDataSetObserver(_obs);
                Desenhar();
            }
        }

        public int Count => _adapter?.Count ?? 0;
        /// <summary>
        /// These do nothing: nothing scrolls, the selection does not move, and header or footer
        /// views are not added as Android adds them.
        /// </summary>
        public void SetSelection(int position) { }
        public void SetSelectionFromTop(int position, int y) { }
        public void SmoothScrollToPosition(int position) { }
        public void AddHeaderView(View v) { }
        public void AddFooterView(View v) { }

        /// <summary>Builds the row views from the adapter, on the UI thread.</summary>
        internal void Desenhar() => Host.RunOnUi(() =>
        {
            RemoveAllViews();
            if (_adapter == null) return;
            for (int i = 0; i < _adapter.Count; i++)
            {
                // A new view is built for every row, with no convertView reuse; Android builds
                // only the visible rows.
                var v = _adapter.GetView(i, null, this);
                if (v != null) AddView(v);
            }
            RaiseScroll();
        });

        class Observador : DataSetObserver
        {
            readonly ListView _lv;
            public Observador(ListView lv) { _lv = lv; }
            public override void OnChanged() => _lv.Desenhar();
        }
    }

    public class Spinner : AdapterView
    {
        ISpinnerAdapter _adapter;
        readonly Observador _obs;
        int _posicao = InvalidPosition;

        public Spinner(Context context) : base(context) { _obs = new Observador(this); }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { _obs = new Observador(this); }

        protected override IAdapter Dados => _adapter;

        public ISpinnerAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter?.UnregisterDataSetObserver(_obs);
                _adapter = value;
                _adapter?.RegisterDataSetObserver(_obs);
                _posicao = InvalidPosition;
                Atualizar();
            }
        }

        public int SelectedItemPosition => _posicao;
        public Java.Lang.Object SelectedItem => _posicao >= 0 ? _adapter?.GetItem(_posicao) : null;
        public long SelectedItemId => _posicao;
        public int Count => _adapter?.Count ?? 0;
        public string Prompt { get; set; }

        /// <summary>Selects a row; a change raises ItemSelected, as the device's "select" does.</summary>
        public void SetSelection(int position)
        {
            if (_adapter == null || position < 0 || position >= _adapter.Count) return;
            bool mudou = position != _posicao;
            _posicao = position;
            Mostrar();
            if (mudou) RaiseItemSelected(position);
        }

        public void SetSelection(int position, bool animate) => SetSelection(position);

        void Atualizar()
        {
            if (_adapter == null || _adapter.Count == 0) { _posicao = InvalidPosition; RemoveAllViews(); return; }
            if (_posicao < 0 || _posicao >= _adapter.Count)
            {
                // On a device the first row is selected when the spinner is laid out, and ItemSelected follows.
                _posicao = 0;
                Mostrar();
                Host.Post(() => RaiseItemSelected(_posicao));
            }
            else Mostrar();
        }

        void Mostrar() => Host.RunOnUi(() =>
        {
            RemoveAllViews();
            if (_posicao >= 0 && _adapter != null && _posicao < _adapter.Count)
            {
                var v = _adapter.GetView(_posicao, null, this);
                if (v != null) AddView(v);
            }
        });

        class Observador : DataSetObserver
        {
            readonly Spinner _s;
            public Observador(Spinner s) { _s = s; }
            public override void OnChanged() => _s.Atualizar();
        }
    }
}

namespace Android.Database
{
    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
        public virtual void OnInvalidated() { }
    }
}
