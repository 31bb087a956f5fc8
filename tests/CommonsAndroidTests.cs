/*
 * Tests the commons.android controls and helpers on the Android host: masked input, reading
 * numbers and dates from a view by id, the two adapters, photo grabbing and location tracking. The
 * first class only builds fresh activities and views. The second class swaps global host hooks,
 * such as Host.StartActivity and the LocationManager's fixes and providers, and puts them back in
 * finally blocks so later tests see the normal host. The photo tests capture the request code from
 * the outgoing Intent, then feed a synthetic PNG back through ActivityResult.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Locations;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using br.com.lanraro.commons.android;
using Xunit;

namespace FreteFacil.Tests
{
    /// <summary>The rules of part 001 (commons.android) on the Android stand-in.</summary>
    public class CommonsAndroidTests
    {
        /// <summary>
        /// A mask slot '#' takes the next digit, and a literal is written only when a digit follows
        /// it. So "(##)####-####" with "1a1b" drops the letters and shows "(11", with ')' waiting
        /// for a third digit. Digits beyond the mask are dropped: "013101009999" becomes
        /// "01310-100".
        /// </summary>
        [Theory]
        [InlineData("#####-###", "01310100", "01310-100")]
        [InlineData("#####-###", "0131", "0131")]
        [InlineData("#####-###", "013101009999", "01310-100")]
        [InlineData("##/##/####", "25122024", "25/12/2024")]
        [InlineData("##/##/####", "25/1", "25/1")]
        [InlineData("##.###.###/####-##", "11222333000181", "11.222.333/0001-81")]
        [InlineData("(##)####-####", "1133334444", "(11)3333-4444")]
        [InlineData("(##)####-####", "1a1b", "(11")]
        public void MaskShapesTheDigitsAsTheyAreTyped(string mask, string typed, string shown)
        {
            var campo = new MaskedEditText(new Activity()) { Mask = mask };
            campo.Digitar(typed);
            Assert.Equal(shown, campo.Text);
        }

        [Fact]
        public void MaskFromTheLayoutAttributeAppliesToTextSetInCode()
        {
            // The mask comes from the app:mask attribute in the res-auto namespace. Text assigned
            // in code is reshaped too, so the dashes in "01-02-2025" drop and the digits refit as
            // "01/02/2025".
            var xml = XElement.Parse("<MaskedEditText xmlns:app=\"http://schemas.android.com/apk/res-auto\" app:mask=\"##/##/####\" />");
            var campo = new MaskedEditText(new Activity(), new XmlAttributeSet(xml));
            campo.Text = "01-02-2025";
            Assert.Equal("01/02/2025", campo.Text);
        }

        /// <summary>
        /// The only view on this screen is an EditText with Id 7, so each Extract*Value(act, 7)
        /// call below reads this text.
        /// </summary>
        static Activity TelaCom(string texto)
        {
            var act = new Activity();
            act.SetContentView(new EditText(act) { Id = 7, Text = texto });
            return act;
        }

        /// <summary>
        /// A comma or a point is read as the decimal separator. A grouping separator ("1,234.5"), a
        /// negative number or empty text all give 0, so 0 covers both bad and missing input.
        /// </summary>
        [Theory]
        [InlineData("3,5", 3.5f)]
        [InlineData("3.5", 3.5f)]
        [InlineData("1,234.5", 0f)]
        [InlineData("-2", 0f)]
        [InlineData("", 0f)]
        public void FloatValueTakesACommaOrAPointAsTheDecimalSeparator(string texto, float valor)
        {
            Assert.Equal(valor, MLActivity2.ExtractFloatValue(TelaCom(texto), 7));
        }

        [Fact]
        public void FloatValueOfTheFirstBaseTakesACommaWhateverTheCulture()
        {
            var antes = CultureInfo.CurrentCulture;
            // Under en-US the comma is a group separator, so 3.5 here shows that MLActivity reads
            // a decimal comma whatever the culture. The finally restores the culture for the other
            // tests.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try { Assert.Equal(3.5f, MLActivity.ExtractFloatValue(TelaCom("3,5"), 7)); }
            finally { CultureInfo.CurrentCulture = antes; }
        }

        /// <summary>
        /// Dates are read day first, with a four- or two-digit year. A year-first date or an
        /// impossible day such as 31/02 gives DateTime.MinValue, which is 0001-01-01.
        /// </summary>
        [Theory]
        [InlineData("05/03/2024", 2024, 3, 5)]
        [InlineData("05/03/24", 2024, 3, 5)]
        [InlineData("2024-03-05", 1, 1, 1)]
        [InlineData("31/02/2024", 1, 1, 1)]
        public void DateValueIsDayFirstOrMinValue(string texto, int ano, int mes, int dia)
        {
            Assert.Equal(new DateTime(ano, mes, dia), MLActivity2.ExtractDateTimeValue(TelaCom(texto), 7));
        }

        [Theory]
        [InlineData("42", 42)]
        [InlineData("4,2", 0)]
        [InlineData("x", 0)]
        public void IntValueIsZeroWhenTheTextIsNotANumber(string texto, int valor)
        {
            Assert.Equal(valor, MLActivity2.ExtractIntValue(TelaCom(texto), 7));
        }

        [Fact]
        public void DestroyLeavesTheLayoutToALoadStillRunningAndNeedsNone()
        {
            // Destroying a screen that never set a layout must not throw.
            new MLActivity2().PerformDestroy();
            var act = new MLActivity();
            var raiz = new LinearLayout(act);
            raiz.AddView(new TextView(act));
            act.SetContentView(raiz);
            act.PerformDestroy();
            // After destroy the root still holds its child, so the layout is left in place for a
            // load that may still be running.
            Assert.Equal(1, raiz.ChildCount);
        }

        [Fact]
        public void AdapterWrapperInsertsAValueWhereItShowsIt()
        {
            var adapter = new AutoCompleteAdapter<string>(new Activity(), Resource.Layout.cell, t => null, (v, s, p, c, g) => { }, 1, 0);
            adapter.AddValue("SP");
            adapter.AddValue("MG");
            // AddValue with an index inserts at that position: "RJ" goes in at 1 and "MG" moves to
            // 2.
            adapter.AddValue(1, "RJ");
            Assert.Equal(new[] { "SP", "RJ", "MG" }, Enumerable.Range(0, 3).Select(i => adapter[i]));
        }

        [Fact]
        public void DelegateAdapterShowsLengthRowsBuiltByCreate()
        {
            var act = new Activity();
            // Length alone sets the row count. The create delegate gets each position and builds
            // that row's view.
            var adapter = new ArrayAdapterDelegate(act, (inflater, position, convertView, parent) =>
                new TextView(act) { Text = "linha " + position }) { Length = 3 };

            var lista = new ListView(act) { Adapter = adapter };

            Assert.Equal(3, adapter.Count);
            Assert.Equal(new[] { "linha 0", "linha 1", "linha 2" }, lista.Filhos.Cast<TextView>().Select(t => t.Text));
        }

        [Fact]
        public void DelegateAdapterRendersTheRowLayoutAndGivesItsItems()
        {
            var act = new Activity();
            var estados = new List<string> { "Origem", "SP", "RJ", "MG" };
            // Each row is inflated from the cell layout and filled by the delegate with
            // estados[position]. Length 2 shows only rows 0 and 1, even though the list holds four
            // items.
            var adapter = new ArrayAdapterDelegate(act, Resource.Layout.cell, (rowView, position, convertView, parent) =>
                rowView.FindViewById<TextView>(Resource.Id.textOfCell).Text = estados[position], estados) { Length = 2 };

            var lista = new ListView(act) { Adapter = adapter };

            Assert.Equal(2, lista.ChildCount);
            Assert.Equal("SP", lista.GetChildAt(1).FindViewById<TextView>(Resource.Id.textOfCell).Text);
            // GetItem indexes the list passed in, not the rows shown, so position 2 gives "RJ"
            // although no row 2 is shown.
            Assert.Equal("RJ", adapter.GetItem(2).ToString());
        }
    }

    /// <summary>These tests set the host's global hooks, so they run alone.</summary>
    [CollectionDefinition("android-host", DisableParallelization = true)]
    public class AndroidHostCollection { }

    [Collection("android-host")]
    public class CommonsAndroidHostTests
    {
        /// <summary>A PNG header (signature and IHDR chunk): all the stand-in reads of a picture.</summary>
        static byte[] Png(int largura, int altura)
        {
            var b = new List<byte> { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13 };
            b.AddRange("IHDR".Select(c => (byte)c));
            // PNG stores width and height big-endian. BitConverter gives the machine's byte order,
            // little-endian on common hosts, so the bytes are reversed.
            b.AddRange(BitConverter.GetBytes(largura).Reverse());
            b.AddRange(BitConverter.GetBytes(altura).Reverse());
            b.AddRange(new byte[] { 8, 2, 0, 0, 0, 0, 0, 0, 0 });
            return b.ToArray();
        }

        /// <summary>Runs the action and returns the Intent it sent out with its request code.</summary>
        static (Intent intent, int codigo) Enviado(Action acao)
        {
            (Intent, int) enviado = (null, -1);
            // The hook records the intent and its request code instead of starting anything; if
            // nothing is started the result stays (null, -1). The previous hook is restored even
            // if the action throws.
            var antes = Host.StartActivity;
            Host.StartActivity = (ctx, intent, codigo) => enviado = (intent, codigo);
            try { acao(); }
            finally { Host.StartActivity = antes; }
            return enviado;
        }

        [Fact]
        public void CameraPictureIsScaledToMaxSizeKeepingItsShape()
        {
            List<Bitmap> fotos = null;
            // With MaxSize 300 the longer side is scaled to 300: 800x600 scales by 300/800 =
            // 0.375, giving 300x225.
            var grabber = new MLPhotoGrabber(new Activity(), f => fotos = f) { MaxSize = 300 };

            var (intent, codigo) = Enviado(grabber.AbrirCamera);
            Assert.Equal(MediaStore.ActionImageCapture, intent.Action);
            // As a camera app would, the picture is written to the output path the Intent asked
            // for before the Ok result is reported.
            File.WriteAllBytes(intent.GetParcelableExtra<Android.Net.Uri>(MediaStore.ExtraOutput).Path, Png(800, 600));
            grabber.ActivityResult(codigo, Result.Ok, null);

            Assert.Equal((300, 225), (fotos.Single().Width, fotos.Single().Height));
        }

        [Theory]
        [InlineData(600, 800, 225, 300)]
        [InlineData(3000, 1000, 300, 100)]
        [InlineData(200, 100, 200, 100)]
        public void GalleryPictureIsScaledToMaxSizeKeepingItsShape(int largura, int altura, int larguraFinal, int alturaFinal)
        {
            List<Bitmap> fotos = null;
            var grabber = new MLPhotoGrabber(new Activity(), f => fotos = f) { MaxSize = 300 };
            var arquivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "galeria-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(arquivo, Png(largura, altura));

            var (_, codigo) = Enviado(grabber.AbrirGaleria);
            // A result with another request code is ignored, and so is a Canceled result with the
            // right one. No photos are delivered until an Ok arrives with the captured code.
            grabber.ActivityResult(codigo + 1000, Result.Ok, new Intent().SetData(Android.Net.Uri.FromFile(new Java.IO.File(arquivo))));
            grabber.ActivityResult(codigo, Result.Canceled, null);
            Assert.Null(fotos);
            grabber.ActivityResult(codigo, Result.Ok, new Intent().SetData(Android.Net.Uri.FromFile(new Java.IO.File(arquivo))));

            Assert.Equal((larguraFinal, alturaFinal), (fotos.Single().Width, fotos.Single().Height));
        }

        [Fact]
        public void MultiLocationReportsTheBetterFixBeyondTheMinimumDistanceUntilStopped()
        {
            var fixes = new List<Location>();
            // The callback gets fixes only when they lie at least 100 m from the last reported
            // one.
            var gps = MultiLocation.Get(new Activity(), l => fixes.Add(l), 100);
            try
            {
                LocationManager.Fornecer(-23.5500, -46.6300);
                // Each 0.0001 degree of latitude is about 11 m, so this fix is under the 100 m
                // minimum. The later 0.01 degree step is about 1.1 km.
                LocationManager.Fornecer(-23.5501, -46.6300); // about 11 m away: not reported
                LocationManager.Ligar(LocationManager.GpsProvider, false);
                LocationManager.Fornecer(-23.5600, -46.6300); // GPS off: the network's fix
            }
            finally
            {
                // GPS is switched back on in finally so the provider state does not leak into
                // other tests.
                LocationManager.Ligar(LocationManager.GpsProvider, true);
                gps.Stop();
            }
            // This fix arrives after Stop, so it is not reported.
            LocationManager.Fornecer(-23.5700, -46.6300);

            Assert.Equal(new[] { "gps", "network" }, fixes.Select(l => l.Provider));
            Assert.Equal(-23.5600, fixes[1].Latitude);
        }
    }
}
