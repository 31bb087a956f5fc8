/*
 * A TextView that shows its text cut to CollapsedLength characters plus an ellipsis and switches
 * between that and the full text on each click. The public SetText override keeps the full text
 * and its collapsed form, and the private SetText pushes whichever one is current to the base
 * TextView.
 */
namespace br.com.lanraro.commons.android
{
	using Android.Content;
	using Android.Text;
	using Android.Util;
	using Android.Views;
	using Android.Widget;

	public class MLCollapsedTextView : TextView {
		string _sOriginalText;
		string _sCollapsedText;
		bool collapsed = true;

		const int DEFAULT_COLLAPSED_LENGTH = 200;
		const string ELLIPSIS = "...";

		int _iCollapsedLength;
		TextView.BufferType _bufferType; 

		public MLCollapsedTextView (Android.Content.Context context) : base (context) {
			Initialize (context, null);
		}

		public MLCollapsedTextView (Android.Content.Context context, Android.Util.IAttributeSet attrs)
			: base (context, attrs) {
			Initialize (context, attrs);
		}

		public MLCollapsedTextView (Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyle)
			: base (context, attrs, defStyle) {
			Initialize (context, attrs);
		}

		void Initialize (Android.Content.Context context, Android.Util.IAttributeSet attrs) {

			Android.Content.Res.TypedArray a = Context.ObtainStyledAttributes (attrs, Resource.Styleable.MLCollapsedText);

			// Falls back to 200 when the collapsedLength attribute is absent. The TypedArray must
			// be recycled after reading.
			// The setter collapses again a text that the base constructor set from the layout.
			CollapsedLength = a.GetInt (Resource.Styleable.MLCollapsedText_collapsedLength, DEFAULT_COLLAPSED_LENGTH);
			a.Recycle ();
			// Each tap flips the state and redisplays; collapsed starts true.
			Click += delegate {
				collapsed = !collapsed;
				SetText ();
				RequestFocusFromTouch ();
			};

		}

		/// <summary>
		/// Calls base.SetText directly, because the override would take the shown text as a new
		/// original and shorten it again.
		/// </summary>
		private void SetText() {
			base.SetText (new Java.Lang.String (GetDisplayableText ()), _bufferType);
		}

		public string OriginalText {
			get {
				return _sOriginalText; 
			}
		}

		public int CollapsedLength {
			get {
				return _iCollapsedLength;
			}
			set {
				_iCollapsedLength = value;
				_sCollapsedText = GetCollapsedText (_sOriginalText);
				SetText ();
			}
		}

		string GetDisplayableText() {
			return collapsed ? _sCollapsedText : _sOriginalText;
		}

		public override void SetText (Java.Lang.ICharSequence text, TextView.BufferType type) {
			// A null text leaves both strings null.
			_sOriginalText = text?.ToString ();
			_sCollapsedText = GetCollapsedText (_sOriginalText);
			_bufferType = type;
			SetText ();
		}

		/// <summary>
		/// Reads _sOriginalText. A 250-character text with length 200 becomes its first 200
		/// characters plus the ellipsis, 203 in all; a text of 200 or fewer comes back unchanged.
		/// </summary>
		string GetCollapsedText (string text) {
			if (_sOriginalText != null && _sOriginalText.Length > _iCollapsedLength) {
				return (new SpannableStringBuilder (_sOriginalText, 0, _iCollapsedLength).Append (ELLIPSIS)).ToString ();
			} else {
				return _sOriginalText;
			}
		}
	}
}
