// Example of the commons library (parts 001 and 003): the controls and helpers that the app does
// not use, run on the Android stand-in on the input below. It prints what they computed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using br.com.lanraro.commons;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.servidor;
using Newtonsoft.Json;

namespace Exemplo
{
    /// <summary>The host of the calendar: a plain activity.</summary>
    class Anfitriao : FragmentActivity { }

    /// <summary>The calendar's delegate and day listener: one marker on the 15th, and prints what it is told.</summary>
    class Agenda : MLCalendarDelegate, MLMonthListener
    {
        /// <summary>
        /// Both range arguments are ignored, so every request gets the same single entry: 15 March
        /// 2025 with one TextView reading "coleta".
        /// </summary>
        public IDictionary<DateTime, IList<View>> markersOfMonth(DateTime from, DateTime till) =>
            new Dictionary<DateTime, IList<View>> { [new DateTime(2025, 3, 15)] = new List<View> { new TextView(Android.App.Application.Context) { Text = "coleta" } } };

        public void onChange(DateTime date) => Console.WriteLine($"calendar: page of {date:MMMM yyyy}");

        /// <summary>
        /// A null marks list is treated as empty, so an unmarked day prints "(marks: )". Each mark
        /// is cast to TextView, so a mark of any other view type would throw here.
        /// </summary>
        public void handleClick(MLMonthCellDescriptor cell) =>
            Console.WriteLine($"calendar: selected {cell.getDate():yyyy-MM-dd} (marks: {string.Join(",", (cell.getMarks() ?? new List<View>()).Select(m => ((TextView)m).Text))})");
    }

    static class Program
    {
        static void Main()
        {
            // The loop runs on a background thread, so it does not keep the process alive once
            // Main returns. The wait polls every 10 ms and makes sure Host.UiThread is set before
            // the first Host.Invoke below.
            new Thread(() => Host.Loop(CancellationToken.None)) { IsBackground = true }.Start();
            while (Host.UiThread == null) Thread.Sleep(10);
            // The four demos run one after another on this thread, each finishing before the next
            // starts.
            Calendario();
            Graficos();
            Controles();
            Ajudantes();
        }

        static void Calendario()
        {
            // The view is declared outside the lambda, so that later Host.Invoke calls can reach
            // the instance created on the UI thread.
            MLCalendarPageView calendario = null;
            var agenda = new Agenda();
            Host.Invoke(() =>
            {
                var act = new Anfitriao();
                calendario = new MLCalendarPageView(act);
                // One Agenda instance serves both as the calendar delegate and as the cell click
                // listener, and March 2025 is the opening month.
                calendario.init(act, new MLCalendarConfig { initialmonth = 3, initialyear = 2025, calendarDelegate = agenda, cellClickListener = agenda });
            });
            // The month's days are filled once its markers are fetched (off the UI thread).
            MLCalendarCellView[] dias = new MLCalendarCellView[0];
            // The loop polls up to 250 times at 20 ms, about 5 seconds at most, and stops as soon
            // as any cell view exists. If none appears, dias stays empty and the First call in
            // Celula throws.
            for (int i = 0; i < 250 && dias.Length == 0; i++)
            {
                Thread.Sleep(20);
                Host.Invoke(() => dias = calendario.Todos().OfType<MLCalendarCellView>().ToArray());
            }
            Host.Invoke(() =>
            {
                // Each row prints its cells' texts padded to width 3. A cell that is not itself a
                // TextView contributes the text of the first TextView inside it.
                foreach (var semana in calendario.Todos().OfType<MLCalendarRowView>())
                    Console.WriteLine("calendar: " + string.Join(" ", semana.Filhos.Select(c => (c as TextView ?? c.Todos().OfType<TextView>().First()).Text.PadLeft(3))));
                // Clicking the 15th reaches Agenda.handleClick, which prints the date and the
                // "coleta" mark.
                Celula(dias, new DateTime(2025, 3, 15)).PerformClick();
                // The 28 February cell is part of March's grid, and PerformClick's return value is
                // printed.
                Console.WriteLine("calendar: a day of February is selectable: " + Celula(dias, new DateTime(2025, 2, 28)).PerformClick());
                calendario.SetCurrentItem(13, false);
            });
        }

        /// <summary>
        /// The date held in each cell's tag is compared with an exact DateTime equality, so a day
        /// with a time part never matches. First throws InvalidOperationException when no cell has
        /// that date.
        /// </summary>
        static MLCalendarCellView Celula(MLCalendarCellView[] dias, DateTime dia) =>
            dias.First(c => ((MLMonthCellDescriptor)c.GetTag(MLCalendarRowView.DescriptorTagKey)).getDate() == dia);

        static void Graficos()
        {
            var ctx = Android.App.Application.Context;
            var barras = new MLChartBarsView(ctx, null);
            barras.SetBars(new List<MLChartBar> { new MLChartBar(120, "SP"), new MLChartBar(60, "RJ"), new MLChartBar(30, "MG") });
            // The bars get 600x300 bounds before drawing, so they are drawn within a laid-out
            // size.
            barras.Layout(0, 0, 600, 300);
            Imprimir("bars", barras);

            var linhas = new MLChartLinesView(ctx, null);
            linhas.Layout(0, 0, 600, 300);
            linhas.SetLines(new List<MLChartLine> { new MLChartLine(new float[] { 10, 40, 25, 50 }) });
            Imprimir("lines", linhas);
        }

        /// <summary>Draws the chart on the stand-in's canvas and prints the calls it recorded, lines left out.</summary>
        static void Imprimir(string nome, View grafico)
        {
            // This Canvas records each drawing call in Chamadas instead of rendering.
            var canvas = new Canvas();
            grafico.Draw(canvas);
            // When Texto is empty, the format yields two spaces, as in "DrawRect  (0, 0)", and
            // Replace turns that into "DrawRect (0, 0)".
            foreach (var c in canvas.Chamadas.Where(c => c.Chamada != "DrawLine"))
                Console.WriteLine($"{nome}: {c.Chamada} {c.Texto} ({string.Join(", ", c.Pontos)})".Replace("  ", " "));
        }

        static void Controles()
        {
            var ctx = Android.App.Application.Context;
            // The 70-character text is longer than CollapsedLength 20, so the output shows the
            // text before and after one click.
            var texto = new MLCollapsedTextView(ctx) { CollapsedLength = 20 };
            texto.Text = "Carga de soja de Sorriso (MT) a Santos (SP), 32 t, coleta na segunda.";
            Console.WriteLine($"MLCollapsedTextView: \"{texto.Text}\"");
            texto.PerformClick();
            Console.WriteLine($"MLCollapsedTextView: clicked: \"{texto.Text}\"");

            var pagina = new View(ctx);
            pagina.Layout(0, 0, 300, 300);
            // Position 1f stands for the page one place to the right of the current one, and its
            // rotation, shift and scale are read back afterwards.
            new MLCoverflowPageTransformer().TransformPage(pagina, 1f);
            Console.WriteLine($"MLCoverflowPageTransformer: next page rotated {pagina.RotationY}°, moved {pagina.TranslationX} px, scaled {pagina.ScaleX}");
            var moldura = new MLPagerContainer(ctx) { ViewPager = new Android.Support.V4.View.ViewPager(ctx) };
            moldura.Layout(0, 0, 600, 400);
            // A Down at (100,50) comes before the Move, so the Move is handled as the continuation
            // of that touch. Its coordinates are read after the container has handled it.
            moldura.OnTouchEvent(new MotionEvent(MotionEventActions.Down, 100, 50));
            var arrasto = new MotionEvent(MotionEventActions.Move, 150, 50);
            moldura.OnTouchEvent(arrasto);
            Console.WriteLine($"MLPagerContainer: a drag from (100,50) to (150,50) reaches the pager at ({arrasto.GetX()},{arrasto.GetY()})");
            var redonda = MLRoundedImageView.getCroppedBitmap(new Bitmap(400, 300, new byte[] { 1 }), 150);
            Console.WriteLine($"MLRoundedImageView: a 400x300 picture cropped to a circle of {redonda.Width}x{redonda.Height}");
        }

        static void Ajudantes()
        {
            // The output gives the count of returned days and the first and last of them, for the
            // date 10 March 2025.
            var dias = CalendarUtils.ObterDiasDoCalendario(new DateTime(2025, 3, 10));
            Console.WriteLine($"CalendarUtils: {dias.Count} days, {dias.First():yyyy-MM-dd} to {dias.Last():yyyy-MM-dd}");
            Console.WriteLine($"MapaUtils: São Paulo to Rio {MapaUtils.CalcularDistancia(-23.5505, -46.6333, -22.9068, -43.1729):F1} km; 69 miles = {MapaUtils.MilesToLatitudeDegrees(69):F3}° lat, {MapaUtils.MilesToLongitudeDegrees(69, 60):F3}° lng at 60°");
            // The same key is used for encryption and decryption, so the printed pair shows a
            // round trip back to "carga 42".
            var cifra = "carga 42".Encrypt("chave");
            Console.WriteLine($"MLSecurity: {cifra} -> {cifra.Decrypt("chave")}; sha1 {"carga 42".ToSHA1()}");

            var quando = new DateTime(2025, 3, 15, 14, 30, 0);
            // The same converter writes and reads the value, so the output shows whether 14:30 on
            // 15 March 2025 survives the round trip.
            var nosso = JsonConvert.SerializeObject(new Dictionary<string, DateTime?> { ["quando"] = quando }, new NossoDateTimeConverter());
            var lido = JsonConvert.DeserializeObject<Dictionary<string, DateTime?>>(nosso, new NossoDateTimeConverter())["quando"];
            Console.WriteLine($"NossoDateTimeConverter: {nosso} -> {lido:yyyy-MM-dd HH:mm}");
            var simples = new SimpleDateTimeConverter("dd/MM/yyyy HH:mm");
            var texto = JsonConvert.SerializeObject(quando, simples);
            Console.WriteLine($"SimpleDateTimeConverter: {texto} -> {JsonConvert.DeserializeObject<DateTime>(texto, simples):yyyy-MM-dd HH:mm}");

            var login = new FacebookProcess("1234567890", "email,public_profile").GetLoginParameters();
            Console.WriteLine("FacebookProcess: " + string.Join(" ", login.Select(p => p.Key + "=" + p.Value)));

            // The helpers that download go to the test server (stubs/servidor) on a free port.
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int porta = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            var servidor = Servidor.Iniciar(porta);
            // The download helpers below are given this base URL, which points them at the local
            // server started above.
            Redirecionador.Apontar(Servidor.BaseUrl(porta));
            var url = "https://viacep.com.br/ws/01310100/json/";
            var bytes = MLStream.GetBytes(url);
            Console.WriteLine($"MLStream: {bytes.Length} bytes: {Encoding.UTF8.GetString(bytes)}");
            // GetImage is called three times. ReferenceEquals shows whether two calls for the same
            // URL return the same array instance.
            Console.WriteLine($"MLImageProcess: {MLImageProcess.GetImage(url).Length} bytes, kept: {ReferenceEquals(MLImageProcess.GetImage(url), MLImageProcess.GetImage(url))}");
            Console.WriteLine($"MLInspectWebFile: size {MLInspectWebFile.Size(url)}");
            // The server is closed only after all three download helpers have finished.
            servidor.Close();
        }
    }
}
