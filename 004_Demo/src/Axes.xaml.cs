/*
 * Builds a bar chart of monthly fruit sales in kilograms, with a second vertical axis that labels
 * the same gridlines in pounds, and opens an AxisSettingsWindow for any of its three axes on
 * request. The constructor sets the labels, ranges and the single series after InitializeComponent
 * has created barChart, and each click handler passes one axis's settings object to a modal
 * dialog.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Demo
{
    /// <summary>
    /// Interaction logic for Axes.xaml
    /// </summary>
    public partial class Axes : UserControl
    {
        public Axes()
        {
            InitializeComponent();

            barChart.Title = "Fruit Sales";

            // Holds 110 strings, 0, 10, ... 1090, while the axis below spans 0 to 100 in steps of
            // 10, which matches the first 11 of them.
            List<string> labels = new List<string>();
            for (int i = 0; i < 110; i++)
                labels.Add((i * 10).ToString());
            barChart.YLabels = labels;
            barChart.YAxisSettings.LabelType = MindFusion.Charting.Wpf.LabelType.Custom;
            barChart.YAxisSettings.CustomLabelPosition = MindFusion.Charting.Wpf.CustomLabelPosition.OnGridline;
            barChart.YAxisSettings.MinValue = 0;
            barChart.YAxisSettings.MaxValue = 100;
            barChart.YAxisSettings.Interval = 10;
            barChart.YAxisSettings.Title = "kilograms";
            barChart.YAxisSettings.TitleRotationAngle = 270;
            barChart.YAxisSettings.LabelOffset = 10;
            barChart.YAxisSettings.TitleOffset = 10;

            // Same positions as the Y labels scaled by 2.2 pounds per kilogram, so for example i =
            // 5 reads 50 on the left axis and 110 on the right; the Y2 range and interval below
            // must match Y's so both label sets sit on the same gridlines.
            labels = new List<string>();
            for (int i = 0; i < 110; i++)
                labels.Add((i * 10 * 2.2).ToString());
            barChart.Y2Labels = labels;
            barChart.Y2AxisSettings.LabelType = MindFusion.Charting.Wpf.LabelType.Custom;
            barChart.Y2AxisSettings.CustomLabelPosition = MindFusion.Charting.Wpf.CustomLabelPosition.OnGridline;
            barChart.Y2AxisSettings.MinValue = 0;
            barChart.Y2AxisSettings.MaxValue = 100;
            barChart.Y2AxisSettings.Interval = 10;
            barChart.Y2AxisSettings.Title = "pounds";
            barChart.Y2AxisSettings.TitleRotationAngle = 270;
            barChart.Y2AxisSettings.LabelOffset = 10;
            barChart.Y2AxisSettings.TitleOffset = 10;

            // Eight month labels for the eight bars, whose X positions 1 to 8 are set in the
            // series below.
            barChart.XLabels = new string[]{"Jan","Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug"};
            barChart.XAxisSettings.LabelType = MindFusion.Charting.Wpf.LabelType.Custom;
            barChart.XAxisSettings.MinValue = 0;
            // MaxValue 9 with MinValue 0 leaves room so that bars at 1 and 8 are not clipped.
            barChart.XAxisSettings.MaxValue = 9;
            barChart.XAxisSettings.Title = "Months";
            barChart.XAxisSettings.LabelOffset = 10;
            barChart.XAxisSettings.TitleOffset = 10;

            MindFusion.Charting.Wpf.BarSeries series = new MindFusion.Charting.Wpf.BarSeries();
            series.YData = new List<double>(new double[]{82, 60, 91, 73, 13, 62, 33, 38});
            // XData and YData pair by index: Jan at x = 1 has 82, and Aug at x = 8 has 38.
            series.XData = new List<double>(new double[]{1,2,3,4,5,6,7,8});
            series.Fills = Utilities.GetGradientFills();
            series.Strokes = Utilities.GetGradientStrokes();
            // Removes any series the chart already holds, so this one is the only series.
            barChart.Series.Clear();
            barChart.Series.Add(series);
        }

        /// <summary>
        /// Shows the X axis settings in a modal dialog, and ShowDialog blocks until the user closes
        /// it; the Y and Y2 handlers below do the same for their axes.
        /// </summary>
        private void OnXAxisSettingsClick(object sender, RoutedEventArgs e)
        {
            AxisSettingsWindow window = new AxisSettingsWindow(barChart.XAxisSettings);
            window.Title = "XAxisSettings";
            window.ShowDialog();
        }

        private void OnYAxisSettingsClick(object sender, RoutedEventArgs e)
        {
            AxisSettingsWindow window = new AxisSettingsWindow(barChart.YAxisSettings);
            window.Title = "YAxisSettings";
            window.ShowDialog();
        }

        private void OnY2AxisSettingsClick(object sender, RoutedEventArgs e)
        {
            AxisSettingsWindow window = new AxisSettingsWindow(barChart.Y2AxisSettings);
            window.Title = "Y2AxisSettings";
            window.ShowDialog();
        }
    }
}
