/*
 * Lets the user add random data series one at a time and shows each one both as a line in a 2D
 * line chart and as bars in a 3D bar chart. AddSeries creates a bar and line pair with the next
 * palette colors and stores it in two parallel lists, then UpdateBarChart clears both charts and
 * rebuilds their series from those lists. The rebuild applies the current horizontal check box and
 * bar-type combo box. Each check box, combo box and button handler ends in one of these two
 * methods, so the charts are redrawn from the stored pairs and the current settings.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MindFusion.Charting.Wpf;

namespace Demo
{
    /// <summary>
    /// Interaction logic for MultipleSeries.xaml
    /// </summary>
    public partial class MultipleSeries : UserControl
    {
        /// <summary>
        /// Stored series pairs: entry i of barSeries and entry i of lineSeries share the same data
        /// and are always added and read together.
        /// </summary>
        private List<BarSeries> barSeries;
        private List<LineSeries> lineSeries;
        /// <summary>
        /// Palette slot for the next added series, kept in 0..7 to match the eight brushes in Fills
        /// and Strokes.
        /// </summary>
        private int count;
        private List<Brush> Fills;
        private List<Brush> Strokes;

        public MultipleSeries()
        {
            InitializeComponent();

            // Loaded before the AddSeries call below, which indexes these lists.
            Fills = Utilities.GetGradientFills();
            Strokes = Utilities.GetGradientStrokes();

            lineChart1.Title = "";

            barSeries = new List<BarSeries>();
            lineSeries = new List<LineSeries>();

            barChart3D1.ModelWidth = 60;
            barChart3D1.ModelHeight = 20;
            barChart3D1.RotationAngle = 0;
            barChart3D1.Scale = 82;
            barChart3D1.XOffset = 2.5;

            AddSeries();
        }

        private void AddSeries()
        {
            // Guards against running before the chart declared in XAML exists.
            if (this.lineChart1 == null)
                return;
            Random rand = new Random();
            // The bar and line series of one pair both receive this same xData list and the same
            // yData list.
            List<double> xData = new List<double>() { 1, 2, 3, 4, 5, 6 };
            List<double> yData = new List<double>();
            for (int i = 0; i < xData.Count; i++)
            {
                int rndind = rand.Next(100);
                if (rndind <= 100)
                    yData.Add((rand.NextDouble() * 25) + 10);
                else
                    yData.Add((-rand.NextDouble() * 25) + 10);
            }

            BarSeries barSeries = new BarSeries();
            barSeries.Fills.Add(Fills[count]);
            barSeries.Strokes.Add(Strokes[count]);

            LineSeries lineSeries = new LineSeries();
            // The line series gets a horizontal gradient with alpha 170 rather than the opaque
            // fill, so its fill is semi-transparent; count picks the same palette slot as the bar.
            lineSeries.Fills.Add(Utilities.GetGradientFills(false, 170)[count]);
            lineSeries.Strokes.Add(Strokes[count]);

            // Wraps after 8, so count runs 0, 1, ... 7, 0 and the ninth series reuses the first
            // colors.
            count++;
            if (count == 8)
                count = 0;

            barSeries.XData = xData;
            barSeries.YData = yData;

            lineSeries.XData = xData;
            lineSeries.YData = yData;

            // Stored only as templates; UpdateBarChart copies their brushes and data into fresh
            // series objects on the charts.
            this.barSeries.Add(barSeries);
            this.lineSeries.Add(lineSeries);

            UpdateBarChart();
        }

        private void UpdateBarChart()
        {
            if (this.lineChart1 == null || this.barChart3D1 == null)
                return;

            // Paired with EndInit at the end of this method, so the 3D chart's axis, type and
            // series changes are applied together.
            barChart3D1.BeginInit();

            lineChart1.YAxisSettings.Interval = 10;
            lineChart1.YAxisSettings.Title = "";
            lineChart1.YAxisSettings.LabelType = LabelType.Numeric;
            lineChart1.XAxisSettings.LabelType = LabelType.AutoValues;
            lineChart1.XAxisSettings.Interval = 1;
            lineChart1.XAxisSettings.Title = "";

            // In horizontal mode the value axis is X, so the numeric labels with interval 10 go on
            // X and the category positions 1 to 6 go on Y; vertical mode swaps them.
            if (cbHorizontal.IsChecked == true)
            {
                barChart3D1.XAxisSettings.Interval = 10;
                barChart3D1.XAxisSettings.Title = "";
                barChart3D1.XAxisSettings.LabelType = LabelType.Numeric;
                barChart3D1.YAxisSettings.LabelType = LabelType.AutoValues;
                barChart3D1.YAxisSettings.Interval = 1;
                barChart3D1.YAxisSettings.Title = "";
            }
            else
            {
                barChart3D1.YAxisSettings.Interval = 10;
                barChart3D1.YAxisSettings.Title = "";
                barChart3D1.YAxisSettings.LabelType = LabelType.Numeric;
                barChart3D1.XAxisSettings.LabelType = LabelType.AutoValues;
                barChart3D1.XAxisSettings.Interval = 1;
                barChart3D1.XAxisSettings.Title = "";
            }

            // Both charts are emptied and refilled from the stored lists on each call, so repeated
            // calls do not duplicate series.
            this.lineChart1.Series.Clear();
            this.barChart3D1.Series.Clear();

            for (int i = 0; i < this.barSeries.Count; i++)
            {
                BarSeries barSeries = this.barSeries[i];
                LineSeries lineSeries = this.lineSeries[i];

                // Each new series receives only the first fill and stroke of its stored pair, plus
                // references to that pair's data lists.
                BarSeries b = new BarSeries();
                b.Fills.Add(barSeries.Fills[0]);
                b.Strokes.Add(barSeries.Strokes[0]);
                LineSeries l = new LineSeries();
                l.Fills.Add(lineSeries.Fills[0]);
                l.Strokes.Add(lineSeries.Strokes[0]);
                this.lineChart1.Series.Add(l);
                this.barChart3D1.Series.Add(b);

                b.XData = barSeries.XData;
                b.YData = barSeries.YData;
                l.XData = lineSeries.XData;
                l.YData = lineSeries.YData;
                l.LineType = LineType.Line;

                // Set on every pass with the same values.
                lineChart1.YAxisSettings.MinValue = 0;
                lineChart1.XAxisSettings.MinValue = 1;

                if (cbHorizontal.IsChecked == true)
                {
                    // Swaps the data so bars grow along X: each point's X becomes its value and
                    // its Y becomes its category position, for example (1, 22) becomes (22, 1).
                    b.XData = barSeries.YData;
                    b.YData = barSeries.XData;
                    // SelectedIndex 0, 1 or 2 sets the 2D bar type and the chart-wide 3D bar type
                    // together; any other index, such as -1 when nothing is selected, leaves the
                    // new series at its default bar type and the 3D chart type unchanged.
                    if (cbBarType.SelectedIndex == 0)
                    {
                        b.BarType = BarType.StackedHorizontal;
                        // BarType3D belongs to the chart, so it is reassigned with the same value
                        // on every pass.
                        this.barChart3D1.BarType3D = BarType3D.Stacked3D;
                    }
                    else if (cbBarType.SelectedIndex == 1)
                    {
                        b.BarType = BarType.MapNormalized;
                        this.barChart3D1.BarType3D = BarType3D.MapNormalized;
                    }
                    else if (cbBarType.SelectedIndex == 2)
                    {
                        b.BarType = BarType.Regrouped;
                        this.barChart3D1.BarType3D = BarType3D.Regrouped;
                    }
                }
                else // Vertical
                {
                    if (cbBarType.SelectedIndex == 0)
                    {
                        b.BarType = BarType.Grouped;
                        this.barChart3D1.BarType3D = BarType3D.Grouped;
                    }
                    else if (cbBarType.SelectedIndex == 1)
                    {
                        b.BarType = BarType.OverlapNormalized;
                        this.barChart3D1.BarType3D = BarType3D.Overlap3DNormalized;
                    }
                    else if (cbBarType.SelectedIndex == 2)
                    {
                        b.BarType = BarType.Overlap;
                        this.barChart3D1.BarType3D = BarType3D.Overlap3D;
                    }
                }
            }

            // Redraws the line chart after its series were replaced.
            lineChart1.UpdateChart();

            barChart3D1.EndInit();
        }

        /// <summary>
        /// Checking or unchecking the orientation box rebuilds both charts with their axes swapped.
        /// </summary>
        private void cbHorizontal_Checked(object sender, RoutedEventArgs e)
        {
            UpdateBarChart();
        }

        private void cbHorizontal_Unchecked(object sender, RoutedEventArgs e)
        {
            UpdateBarChart();
        }

        /// <summary>
        /// Rebuilds both charts with the newly selected bar type.
        /// </summary>
        private void cbLineType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateBarChart();
        }

        /// <summary>
        /// Adds one more random pair and rebuilds both charts.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            AddSeries();
        }
    }
}
