// The rules of the commons library's controls that the example (examples/Exemplo) rests on: the
// calendar's day selection and the charts' scaling of values to points.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using br.com.lanraro.commons.android;
using Xunit;

namespace FreteFacil.Tests
{
    /// <summary>
    /// Joins the non-parallel host collection because it drives Host.UiThread, Host.Invoke and
    /// Host.Loop.
    /// </summary>
    [Collection("android-host")]
    public class CommonsExemploTests
    {
        /// <summary>
        /// Listener for both roles: it records tapped dates and counts marker requests for March's
        /// page. 1 March 2025 is a Saturday, so a grid whose weeks start on Sunday begins on 23
        /// February, the date checked here.
        /// </summary>
        class Ouvinte : MLCalendarDelegate, MLMonthListener
        {
            public readonly List<DateTime> Tocados = new List<DateTime>();
            public int PedidosDeMarco;
            public IDictionary<DateTime, IList<View>> markersOfMonth(DateTime from, DateTime till)
            {
                if (from == new DateTime(2025, 2, 23)) PedidosDeMarco++;
                return new Dictionary<DateTime, IList<View>>();
            }
            public void onChange(DateTime date) { }
            public void handleClick(MLMonthCellDescriptor cell) => Tocados.Add(cell.getDate());
        }

        /// <summary>The test's thread is the UI thread (as on the device); the taps come from another one.</summary>
        [Fact]
        public void CalendarReportsATappedDayOfItsMonthToTheListener()
        {
            var ouvinte = new Ouvinte();
            var ui = Thread.CurrentThread;
            var fim = new CancellationTokenSource();
            Exception erro = null;
            // Waits until Host.Loop has made the test's thread the UI thread, then does all view
            // work through Host.Invoke.
            var toques = new Thread(() =>
            {
                try
                {
                    while (Host.UiThread != ui) Thread.Sleep(10);
                    MLCalendarPageView calendario = null;
                    Host.Invoke(() =>
                    {
                        var act = new FragmentActivity();
                        calendario = new MLCalendarPageView(act);
                        calendario.init(act, new MLCalendarConfig { initialmonth = 3, initialyear = 2025, calendarDelegate = ouvinte, cellClickListener = ouvinte });
                    });
                    MLCalendarCellView[] dias = new MLCalendarCellView[0];
                    // Polls up to 250 times at 20 ms, about 5 s, because the page's cells appear
                    // only after the loop has run.
                    for (int i = 0; i < 250 && dias.Length == 0; i++)
                    {
                        Thread.Sleep(20);
                        Host.Invoke(() => dias = calendario.Todos().OfType<MLCalendarCellView>().ToArray());
                    }
                    // Finds the cell whose descriptor, kept as the tag under DescriptorTagKey, has
                    // that date. Single throws if the page lacks the date or holds it twice.
                    MLCalendarCellView Dia(int mes, int dia) =>
                        dias.Single(c => ((MLMonthCellDescriptor)c.GetTag(MLCalendarRowView.DescriptorTagKey)).getDate() == new DateTime(2025, mes, dia));

                    Host.Invoke(() =>
                    {
                        // 28 February and 1 April are spill-over cells from the neighbouring
                        // months. Only the tap on 15 March reaches handleClick.
                        Dia(3, 15).PerformClick();
                        Dia(2, 28).PerformClick();
                        Dia(4, 1).PerformClick();
                    });
                }
                catch (Exception e) { erro = e; }
                finally { fim.Cancel(); }
            });
            toques.Start();
            Host.Loop(fim.Token);
            toques.Join();

            Assert.Null(erro);
            Assert.Equal(new[] { new DateTime(2025, 3, 15) }, ouvinte.Tocados);
            // The pager made March's page twice (shown, then rebuilt by init): its markers are asked once.
            Assert.Equal(1, ouvinte.PedidosDeMarco);
        }

        static Canvas Desenhar(View grafico)
        {
            // The view is laid out at 600x300 and drawn on a recording Canvas, whose Chamadas list
            // the calls with their point arrays.
            grafico.Layout(0, 0, 600, 300);
            var canvas = new Canvas();
            grafico.Draw(canvas);
            return canvas;
        }

        [Fact]
        public void BarsGrowInProportionToTheLargestValueAcrossTheViewWidth()
        {
            var barras = new MLChartBarsView(new Activity(), null);
            barras.SetBars(new List<MLChartBar> { new MLChartBar(120, "SP"), new MLChartBar(60, "RJ"), new MLChartBar(30, "MG") });

            // Pontos[2] is taken as the end x of each bar.
            var fins = Desenhar(barras).Chamadas.Where(c => c.Chamada == "Draw").Select(c => c.Pontos[2]).ToArray();

            Assert.Equal(600, fins[0]);
            // If each end is start + k*value, then 120-60 gives k*60 and 60-30 gives k*30. The
            // first gap must be twice the second whatever the start offset, and the largest bar
            // reaches 600.
            Assert.Equal(2 * (fins[1] - fins[2]), fins[0] - fins[1], 1.0);
        }

        [Fact]
        public void LinePointsAreSpreadOverTheWidthAndScaledToTheLargestValue()
        {
            var valores = new float[] { 10, 40, 25, 50 };
            var linhas = new MLChartLinesView(new Activity(), null);
            var linha = new MLChartLine(valores);
            linhas.SetLines(new List<MLChartLine> { linha });

            var caminhos = Desenhar(linhas).Chamadas.Where(c => c.Chamada == "DrawPath").Select(c => c.Pontos).ToArray();
            // The axis y is the last coordinate of the first path. The step is the x span of the
            // second path's four points divided by their three gaps.
            float eixo = caminhos[0].Last(), passo = (caminhos[1][6] - caminhos[1][0]) / 3;

            Assert.Equal(600, caminhos[1][6]);
            for (int i = 0; i < valores.Length; i++)
            {
                Assert.Equal(caminhos[1][0] + i * passo, caminhos[1][2 * i], 1.0);
                // Heights are measured up from the axis and scaled to the largest value: 25 sits
                // at 25/50 of the axis height.
                Assert.Equal(valores[i] / 50 * eixo, eixo - caminhos[1][2 * i + 1], 1.0);
            }
            // A line without gradient colours of its own takes the view's top and bottom colours.
            Assert.Equal((linhas.GetGradientsTopColor(), linhas.GetGradientsBottomColor()),
                (linha.GetGradientTopColorAreaFill(), linha.GetGradientBottomColorAreaFill()));
        }

        [Fact]
        public void PagerContainerShiftsEveryEventOfADragToItsCentre()
        {
            var moldura = new MLPagerContainer(new Activity()) { ViewPager = new Android.Support.V4.View.ViewPager(new Activity()) };
            moldura.Layout(0, 0, 600, 400);
            var toque = new MotionEvent(MotionEventActions.Down, 100, 50);
            var arrasto = new MotionEvent(MotionEventActions.Move, 150, 50);
            // Centre of 600x400 is (300,200), so the down at (100,50) shifts by (200,150). The
            // drag is shifted by the same amount, ending at (350,200).
            moldura.OnTouchEvent(toque);
            moldura.OnTouchEvent(arrasto);
            Assert.Equal((300f, 200f, 350f, 200f), (toque.GetX(), toque.GetY(), arrasto.GetX(), arrasto.GetY()));
        }

        [Fact]
        public void CollapsedTextShowsNullTextAsEmpty()
        {
            var texto = new MLCollapsedTextView(new Activity()) { CollapsedLength = 5 };
            // Null formatted text is shown as empty text, with no collapse applied.
            texto.TextFormatted = null;
            Assert.Equal("", texto.Text);
        }
    }
}
