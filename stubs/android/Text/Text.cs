// Stand-in for the Android host: Android.Text event arguments and editables.
using System;
using System.Collections.Generic;

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }

    public interface IEditable : Java.Lang.ICharSequence
    {
        void Clear();
        IEditable Append(string text);
        IEditable Replace(int st, int en, string text);
    }

    public interface ITextWatcher : Android.Runtime.IJavaObject
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    [Flags]
    public enum InputTypes { ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4, TextVariationPassword = 128, TextVariationEmailAddress = 32, NumberFlagDecimal = 8192 }

    public class SpannableStringBuilder : Java.Lang.Object, IEditable
    {
        /// <summary>
        /// Only plain text is kept, with no spans, unlike Android's builder.
        /// </summary>
        readonly System.Text.StringBuilder _sb;
        public SpannableStringBuilder() { _sb = new System.Text.StringBuilder(); }
        public SpannableStringBuilder(string text) { _sb = new System.Text.StringBuilder(text ?? ""); }
        public SpannableStringBuilder(string text, int start, int end) { _sb = new System.Text.StringBuilder(text.Substring(start, end - start)); }
        public int Length() => _sb.Length;
        public void Clear() => _sb.Clear();
        public IEditable Append(string text) { _sb.Append(text); return this; }
        public IEditable Replace(int st, int en, string text) { _sb.Remove(st, en - st).Insert(st, text); return this; }
        public override string ToString() => _sb.ToString();
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }
}
