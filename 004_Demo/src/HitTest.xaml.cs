/*
 * Sets up three demo charts and reports which of their elements a mouse click hits: a bar chart
 * with two cylinder series, a line chart with rotated-square markers, and a labelled pie chart.
 * The constructor takes the first series each chart already holds, adds brushes and data to it,
 * and then subscribes the window's MouseDown event. The handler hit-tests the click against all
 * three charts in turn and shows one message box per element found, so a single click can raise
 * several boxes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using MindFusion.Charting.Wpf;

namespace Demo
{
    public partial class HitTest 
    {
        public HitTest()
        {
            // Create gradient fills and strokes
            var fills = Utilities.GetGradientFills();
            var strokes = Utilities.GetGradientStrokes();

            InitializeComponent();

            // Set up the look of the bars
            var barSeries = barChart.Series[0] as BarSeries;
            barSeries.Fills.Add(fills[7]);
            barSeries.Strokes.Add(strokes[7]);

            barSeries.YData = new double[] { 51, 72, 64, 87 };
            barSeries.BarType = BarType.Cylinder;

            // Create another series and set up its look
            var barSeries2 = new BarSeries();
            barSeries2.Fills.Add(fills[6]);
            barSeries2.Strokes.Add(strokes[6]);

            // These four X positions pair one-to-one with the four Y values below.
            barSeries2.XData = new double[] { 1, 2, 3, 4 };
            barSeries2.YData = new double[] { 37, 59, 44, 70 };
            barSeries2.BarType = BarType.Cylinder;
            barChart.Series.Add(barSeries2);

            barChart.XAxisSettings.Title = "";
            barChart.XAxisSettings.LabelType = LabelType.Values;
            barChart.YAxisSettings.Title = "";


            // Set up the look of the line chart series
            var lineSeries = lineChart.Series[0] as LineSeries;
            lineSeries.Fills.Add(fills[0]);
            lineSeries.Strokes.Add(strokes[0]);

            // The markers use the two lists crossed: stroke brushes fill each marker and fill
            // brushes outline it.
            lineSeries.ScatterFills = strokes;
            lineSeries.ScatterStrokes = fills;
            lineSeries.ScatterType = ScatterType.RotatedSquare;
            lineSeries.ScatterSize = 10;
            lineSeries.LineType = LineType.Solid;

            lineSeries.YData = new double[] { 82, 17, 42, 28 };

            // Shifts every existing X value down by one, so X values of 1 to 4 become 0 to 3. The
            // explicit cast converts each stored element to double before the subtraction.
            for (int i = 0; i < lineSeries.XData.Count; i++)
                lineSeries.XData[i] = (double)lineSeries.XData[i] - 1;

            lineChart.XAxisSettings.Title = "";
            lineChart.XAxisSettings.LabelType = LabelType.Values;
            lineChart.YAxisSettings.Title = "";

            // Set up the look of the pie chart series
            var pieSeries = pieChart.Series[0] as PieSeries;
            pieSeries.Fills = fills;
            pieSeries.Strokes = strokes;

            pieSeries.OuterLabelType = LabelType.Values;
            pieSeries.InnerLabelType = LabelType.Percents;
            pieChart.PlotAreaMargin = new Thickness(30);

            // The handler receives clicks from anywhere on the window and then works out which
            // chart, if any, was hit.
            this.MouseDown += new System.Windows.Input.MouseButtonEventHandler(MainWindow_MouseDown);
        }

        /// <summary>
        /// Shows chart elements that were clicked
        /// </summary>
        private void MainWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Each chart gets the click position in its own coordinates, so the same click is
            // measured separately against each chart.
            var chartElements1 = barChart.HitTest(e.GetPosition(barChart));
            var chartElements2 = pieChart.HitTest(e.GetPosition(pieChart));
            var chartElements3 = lineChart.HitTest(e.GetPosition(lineChart));

            for (int i = 0; i < chartElements1.Count; i++)
            {
                // Every element the bar chart returns is treated as a Bar and reported by its
                // value.
                var chartElement1 = chartElements1[i] as Bar;
                MessageBox.Show(chartElement1.GetType().ToString() +
                                " {Value: " + chartElement1.Value + "}");
            }

            for (int i = 0; i < chartElements2.Count; i++)
            {
                var chartElement2 = chartElements2[i] as PiePiece;
                MessageBox.Show(chartElement2.GetType().ToString() + " {Value: " +
                                chartElement2.PieceValue + "}");
            }

            for (int i = 0; i < chartElements3.Count; i++)
            {
                // Line chart hits are reported in one of two ways. Markers are reported by index.
                // Any other element is handled as a Line, and its first four points are read,
                // matching the four Y values set in the constructor.
                if (chartElements3[i] is Scatter)
                {
                    var chartElement3 = chartElements3[i] as Scatter;
                    MessageBox.Show(chartElement3.GetType().ToString() +
                                    " {Index: " + chartElement3.ScatterIndex + "}");
                }
                else
                {
                    var chartElement3 = chartElements3[i] as Line;
                    MessageBox.Show(chartElement3.GetType().ToString() +
                                    " {Values: " + chartElement3.Points[0].Y + ", " +
                                    chartElement3.Points[1].Y + ", " +
                                    chartElement3.Points[2].Y + ", " +
                                    chartElement3.Points[3].Y + "}");
                }
            }
        }
    }
}
