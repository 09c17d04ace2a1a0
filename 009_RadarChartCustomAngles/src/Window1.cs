/*
 * Builds a two-series radar chart in code once the XAML is loaded. It styles the chart and its
 * labels, then builds a legend whose swatches reuse the series brushes, then replaces the chart's
 * series with two RadarSeries. Each series scales its nine raw values by 0.82 and builds its
 * percentage labels from the scaled values. Every point also gets its own explicit angle. The
 * brushes created at the top are shared by the legend and the series, so changing one changes
 * both.
 */
namespace RadarChartCustomAngles
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using MindFusion.Charting.Wpf;

    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            // Must run first, because radarChart is created by the XAML and cannot be configured
            // before this call.
            InitializeComponent();

            // Each series gets one line brush and one 60% opaque radial fill, and its legend
            // swatch reuses both so the colours match.
            Brush line1 = Brushes.DodgerBlue;
            RadialGradientBrush fill1 = new RadialGradientBrush(Colors.LightSkyBlue, Colors.DodgerBlue);
            fill1.Opacity = 0.6;

            Brush line2 = Brushes.Violet;
            RadialGradientBrush fill2 = new RadialGradientBrush(Colors.BlueViolet, Colors.Violet);
            fill2.Opacity = 0.6;

            this.radarChart.Title = "Monthly Sales";
            this.radarChart.TitleMargin = new Thickness(40);

            // Six outer labels at a 60-degree step cover the full 360 degrees.
            this.radarChart.AngleStep = 60;

            this.radarChart.Foreground = Brushes.White;

            this.radarChart.MinValue = 0;
            this.radarChart.MaxValue = 100;

            this.radarChart.InnerLabelAngle = 90;
            this.radarChart.InnerLabelType = LabelType.Value;
            // Six labels for the 0 to 100 range, one per 20 units.
            this.radarChart.InnerLabels = new string[] { "0%", "20%", "40%", "60%", "80%", "100%" };

            this.radarChart.OuterLabelType = LabelType.Value;
            this.radarChart.OuterLabelOffset = 40;
            this.radarChart.OuterLabels = new string[] { "January", "February", "March", "April", "May", "June" };

            this.radarChart.OuterLabelForeground = Brushes.White;
            this.radarChart.OuterLabelBackground = null;
            this.radarChart.OuterLabelBorderBrush = null;
            this.radarChart.OuterLabelBorderThickness = new Thickness(0);

            StackPanel panel1 = new StackPanel();
            panel1.Orientation = Orientation.Horizontal;
            panel1.Children.Add(new Border
            {
                Background = fill1,
                BorderBrush = line1,
                Width = 20,
                Height = 20,
            });
            panel1.Children.Add(new TextBlock
            {
                Text = "Coldseal",
                Foreground = Brushes.White,
                Margin = new Thickness(10, 0, 0, 0)
            });

            SeriesLegend legend = new SeriesLegend();
            legend.Items.Add(panel1);
            this.radarChart.Legends.Add(legend);

            StackPanel panel2 = new StackPanel();
            panel2.Orientation = Orientation.Horizontal;
            // The top margin separates the second legend entry from the first by 10 units.
            panel2.Margin = new Thickness(0, 10, 0, 0);
            panel2.Children.Add(new Border
            {
                Background = fill2,
                BorderBrush = line2,
                Width = 20,
                Height = 20
            });
            panel2.Children.Add(new TextBlock
            {
                Text = "Danawe",
                Foreground = Brushes.White,
                Margin = new Thickness(10, 0, 0, 0)
            });

            legend.Items.Add(panel2);

            legend.Margin = new Thickness(20, 0, 0, 0);

            // Removes any series the chart already holds, so only the two added below are drawn.
            this.radarChart.Series.Clear();

            RadarSeries series1 = new RadarSeries();
            series1.ScatterSize = 15;
            series1.Strokes.Add(line1);
            series1.ScatterStrokes.Add(line1);
            series1.ScatterFills.Add(fill1);
            series1.Fills.Add(fill1);
            series1.LabelBackground = null;
            series1.LabelBorderBrush = null;
            series1.LabelForeground = Brushes.White;
            series1.LabelOffset = 30;
            series1.Effect = null;
            // Nine values, each paired by index with an entry of Angles below.
            series1.Data = new double[] { 46, 55, 66, 89, 107, 66, 77, 20, 30 };
            List<string> labels = new List<string>();
            for(int i = 0; i < series1.Data.Count; i++)
            {
                // Scaling brings the largest raw value inside MaxValue, so 107 becomes about 87.7.
                // The label is built after scaling, so it shows the scaled number rather than the
                // raw one.
                series1.Data[i] = (double)series1.Data[i] * 0.82;
                string label = series1.Data[i].ToString() + "%";
                labels.Add(label);
            }
            series1.Labels = labels.ToArray();
            series1.LabelType = LabelType.Value;
            // Ascending angles, one per Data entry, which place each point individually instead of
            // relying on AngleStep.
            series1.Angles = new double[] { 0, 23, 75, 99, 137, 158, 211, 265, 300 };
            this.radarChart.Series.Add(series1);

            RadarSeries series2 = new RadarSeries();
            series2.ScatterSize = 15;
            series2.Strokes.Add(line2);
            series2.ScatterStrokes.Add(line2);
            series2.ScatterFills.Add(fill2);
            series2.Fills.Add(fill2);
            series2.LabelBackground = null;
            series2.LabelBorderBrush = null;
            series2.LabelForeground = Brushes.White;
            series2.LabelOffset = 30;
            series2.Effect = null;
            // Scaled the same way as series1, so 100 becomes 82.
            series2.Data = new double[] { 92, 100, 77, 44, 19, 24, 53, 98, 81 };
            series2.LabelType = LabelType.Value;
            List<string> labels2 = new List<string>();
            for (int i = 0; i < series2.Data.Count; i++)
            {
                series2.Data[i] = (double)series2.Data[i] * 0.82;
                string label = series2.Data[i].ToString() + "%";
                labels2.Add(label);
            }
            series2.Labels = labels2.ToArray();
            // Matches series1's angles except at the 2nd, 5th and 6th points.
            series2.Angles = new double[] { 0, 33, 75, 99, 147, 208, 211, 265, 300 };
            this.radarChart.Series.Add(series2);
        }
    }
}
