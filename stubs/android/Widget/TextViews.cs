// Stand-in for the Android host: TextView and the widgets built on it. Text changes raise the same
// events as on a device; the device's "type" feeds a text one character at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    /// <summary>
    /// TextView and the buttons and fields built on it, imitating Android.Widget: text, checked
    /// state and listeners are kept, but most layout, cursor and drop-down calls do nothing.
    /// </summary>
    public class TextView : View
    {
        string _texto = "";
        bool _mudando;

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        public TextView(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;
        readonly List<ITextWatcher> _watchers = new List<ITextWatcher>();

        public string Text
        {
            get => _texto;
            set => SetText(new Java.Lang.String(value ?? ""), BufferType.Normal);
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => new Java.Lang.String(_texto);
            set => SetText(value, BufferType.Normal);
        }

        public string Hint { get; set; }
        public Color CurrentTextColor { get; private set; } = Color.Black;
        public float TextSize { get; set; } = 14f;
        public GravityFlags Gravity { get; set; }
        public InputTypes InputType { get; set; }
        /// <summary>The android:inputType of the layout (textPassword, number...).</summary>
        public string InputTypeName { get; set; }
        public string Error { get; set; }
        public PaintFlags PaintFlags { get; set; }
        public Typeface Typeface { get; private set; }
        public int Length() => _texto.Length;
        public int SelectionStart { get; private set; }
        public ImeAction ImeOptions { get; set; }

        public void SetText(string text, BufferType type) => SetText(new Java.Lang.String(text ?? ""), type);
        public void SetText(int resid) => Text = Context.GetString(resid);

        public virtual void SetText(Java.Lang.ICharSequence text, BufferType type)
        {
            var novo = text?.ToString() ?? "";
            var antigo = _texto;
            // A SetText made from a BeforeTextChanged handler only stores the text, with no
            // events, whereas Android fires them again.
            if (_mudando) { _texto = novo; return; }
            _mudando = true;
            try
            {
                BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(antigo, 0, antigo.Length, novo.Length));
                _texto = novo;
                SelectionStart = novo.Length;
            }
            finally { _mudando = false; }
            // Setting the same text with no TextChanged handler skips the watchers and
            // AfterTextChanged; Android notifies them on every SetText.
            if (antigo == novo && TextChanged == null) return;
            TextChanged?.Invoke(this, new TextChangedEventArgs(_texto, 0, antigo.Length, novo.Length));
            foreach (var w in _watchers.ToList()) w.OnTextChanged(new Java.Lang.String(_texto), 0, antigo.Length, novo.Length);
            var ed = new SpannableStringBuilder(_texto);
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(ed));
            foreach (var w in _watchers.ToList()) w.AfterTextChanged(ed);
        }

        public void AddTextChangedListener(ITextWatcher watcher) => _watchers.Add(watcher);
        public void RemoveTextChangedListener(ITextWatcher watcher) => _watchers.Remove(watcher);

        public void SetTextColor(Color color) => CurrentTextColor = color;
        /// <summary>
        /// The unit is ignored and the size is kept as given, whereas Android converts it to
        /// pixels.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public void SetTypeface(Typeface tf) => Typeface = tf;
        public void SetSingleLine(bool singleLine) { }
        public void SetLineSpacing(float add, float mult) { }
        public void SetMaxLines(int maxLines) { }
        public void SetLines(int lines) { }
        public void SetError(string error, Drawable icon) => Error = error;
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) { }
        public void SetHintTextColor(Color color) { }
        public void SetTextAppearance(Context context, int resid) { }

        /// <summary>What the device's "type" does: the text is cleared, then typed one character at a time.</summary>
        public void Digitar(string texto)
        {
            Text = "";
            foreach (var c in texto ?? "") Text = Text + c;
        }

        /// <summary>What the keyboard's action key does.</summary>
        public bool OnEditorAction(ImeAction action)
        {
            var e = new EditorActionEventArgs(true, action, null);
            EditorAction?.Invoke(this, e);
            return EditorAction != null && e.Handled;
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public EditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        public EditText(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
        /// <summary>
        /// Neither moves the cursor or selects; SelectionStart stays at the end of the text.
        /// </summary>
        public void SetSelection(int index) { }
        public void SelectAll() { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Button(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }

    public abstract class CompoundButton : Button
    {
        bool _checked;
        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                (Parent as RadioGroup)?.Marcado(this);
            }
        }

        public virtual void Toggle() => Checked = !Checked;

        /// <summary>A click toggles the button, then its click listeners run.</summary>
        public override bool PerformClick()
        {
            // A disabled button does nothing and returns false, and an enabled one returns true
            // even with no click listener; Android toggles regardless of Enabled and returns
            // whether a listener ran.
            if (!Enabled) return false;
            Toggle();
            base.PerformClick();
            return true;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public override void Toggle() { if (!Checked) Checked = true; }
    }

    public class AutoCompleteTextView : EditText
    {
        IListAdapter _adapter;
        public AutoCompleteTextView(Context context) : base(context) { Iniciar(); }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { Iniciar(); }

        void Iniciar() => TextChanged += (s, e) =>
        {
            if (Filtrando) return;
            if (_adapter is IFilterable f && Text.Length >= Threshold) f.Filter.InvokeFilter(new Java.Lang.String(Text));
        };

        bool Filtrando;
        public int Threshold { get; set; } = 2;
        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

        public IListAdapter Adapter
        {
            get => _adapter;
            set => _adapter = value;
        }

        public void SetAdapter<T>(T adapter) where T : IListAdapter => Adapter = adapter;

        /// <summary>What the device's "item" does on a suggestion: its text goes into the field, then ItemClick runs.</summary>
        public void EscolherSugestao(int position)
        {
            var item = _adapter.GetItem(position);
            Filtrando = true;
            try { Text = item?.ToString() ?? Text; } finally { Filtrando = false; }
            // The parent, view and id differ from Android, which passes the drop-down list, the
            // row view and the adapter's item id.
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, null, position, position));
        }

        public void DismissDropDown() { }
        public void ShowDropDown() { }
    }
}
