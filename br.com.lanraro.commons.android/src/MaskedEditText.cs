using System.Text;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace br.com.lanraro.commons.android
{
    /// <summary>
    /// An EditText that keeps its text in the shape of Mask as the user types: each '#' takes the
    /// next digit, and the other characters of the mask are put in as the digits reach them.
    /// Anything but digits is dropped, and so are digits beyond the mask.
    /// </summary>
    public class MaskedEditText : EditText
    {
        private const char Digito = '#';

        private string _mask;

        public MaskedEditText(Context context) : base(context)
        {
        }

        public MaskedEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Android.Content.Res.TypedArray a = context.ObtainStyledAttributes(attrs, Resource.Styleable.MaskedEditText);
            _mask = a.GetString(Resource.Styleable.MaskedEditText_mask);
            a.Recycle();
        }

        /// <summary>
        /// Setting the mask reshapes the text already typed.
        /// </summary>
        public string Mask
        {
            get { return _mask; }
            set
            {
                _mask = value;
                Text = Text;
            }
        }

        /// <summary>
        /// Every text change, typed or set in code, passes through here.
        /// </summary>
        public override void SetText(Java.Lang.ICharSequence text, BufferType type)
        {
            string texto = text == null ? string.Empty : text.ToString();
            if (!string.IsNullOrEmpty(_mask))
            {
                texto = AplicarMascara(_mask, texto);
            }
            base.SetText(new Java.Lang.String(texto), type);
        }

        /// <summary>
        /// "#####-###" makes "01310100" into "01310-100" and "0131" into "0131": a literal is only
        /// written when a digit follows it, so erasing past it works.
        /// </summary>
        private static string AplicarMascara(string mask, string texto)
        {
            var digitos = new StringBuilder();
            foreach (char c in texto)
            {
                if (char.IsDigit(c)) digitos.Append(c);
            }

            var resultado = new StringBuilder();
            int i = 0;
            foreach (char m in mask)
            {
                if (i >= digitos.Length) break;
                resultado.Append(m == Digito ? digitos[i++] : m);
            }
            return resultado.ToString();
        }
    }
}
