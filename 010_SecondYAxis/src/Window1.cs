/*
 * Shows one bar chart of five category values in kilometers, with a secondary axis labelled in
 * miles, and lets a checkbox switch it between vertical and horizontal bars. The constructor
 * applies the vertical layout and then styles the first series once. The checkbox handler calls
 * one of two layout methods. Each layout method first clears the secondary axis used by the other
 * orientation, then sets the value axis, category axis, secondary axis, bar direction and data on
 * the same series.
 */
using System.Windows;
using System.Windows.Media;
using MindFusion.Charting.Wpf;

namespace SecondYAxis {
    public partial class Window1 : Window {
        
        public Window1() {
            InitializeComponent();
            // Vertical is the startup layout, so the checkbox's unchecked state and this call
            // agree.
            applyVertSettings();

            // Labels and fills are set only here; the layout methods change only bar type, data
            // and axes on this same series, so this styling stays through every toggle.
            BarSeries bs = barChart1.Series[0] as BarSeries;
            bs.TopLabelType = LabelType.ChartData;
            // Five fills, matching the five data points.
            bs.Fills.Clear();
            bs.Fills.Add(new SolidColorBrush(Color.FromRgb(153, 0, 102)));
            bs.Fills.Add(new SolidColorBrush(Color.FromRgb(255, 20, 177)));
            bs.Fills.Add(new SolidColorBrush(Color.FromRgb(20, 255, 99)));
            bs.Fills.Add(new SolidColorBrush(Color.FromRgb(102, 153, 0)));
            bs.Fills.Add(new SolidColorBrush(Color.FromRgb(0, 102, 153)));
        }

        private void applyVertSettings() {
            // Clears the horizontal layout's secondary axis so its Miles scale does not stay on
            // the X2 axis after switching back.
            resetX2AxisSettings();

            barChart1.YAxisSettings.Title = "Kilometers";
            barChart1.YAxisSettings.TitleOffset = 10;
            barChart1.YAxisSettings.Interval = 20;
            barChart1.YAxisSettings.LabelType = LabelType.AutoScale;

            barChart1.XAxisSettings.Title = "";
            barChart1.XAxisSettings.Interval = 1;
            barChart1.XAxisSettings.LabelType = LabelType.CustomText;

            // Range 0 to 50 with interval 12.5 gives ticks at 0, 12.5, 25, 37.5 and 50.
            barChart1.Y2AxisSettings.MinValue = 0;
            barChart1.Y2AxisSettings.MaxValue = 50;
            barChart1.Y2AxisSettings.Interval = 12.5;
            barChart1.Y2AxisSettings.LabelType = LabelType.AutoScale;
            barChart1.Y2AxisSettings.Title = "Miles";
            barChart1.Y2AxisSettings.TitleOffset = 10;

            BarSeries bs = barChart1.Series[0] as BarSeries;
            bs.BarType = BarType.Vertical;
            bs.YData = new double[] { 25, 38, 45, 62, 51 };
            // Positions 1 to 5 with interval 1 and CustomText put one XLabels entry at each bar,
            // e.g. position 2 gets "Food" with value 38.
            bs.XData = new double[] { 1, 2, 3, 4, 5 };

            barChart1.XLabels = new string[] { "Shoes", "Food", "Clothes", "Furniture", "Appliances" };
        }

        private void applyHorizontalSettings() {
            // Mirror of the vertical layout: clears Y2 and moves the values to X and the
            // categories to Y.
            resetY2AxisSettings();

            barChart1.XAxisSettings.Title = "Kilometers";
            barChart1.XAxisSettings.TitleOffset = 10;
            barChart1.XAxisSettings.LabelType = LabelType.AutoScale;
            barChart1.XAxisSettings.Interval = 20;

            barChart1.YAxisSettings.Title = "";
            barChart1.YAxisSettings.LabelType = LabelType.CustomText;
            barChart1.YAxisSettings.Interval = 1;

            barChart1.X2AxisSettings.MinValue = 0;
            barChart1.X2AxisSettings.MaxValue = 50;
            barChart1.X2AxisSettings.Interval = 12.5;
            barChart1.X2AxisSettings.LabelType = LabelType.AutoScale;
            barChart1.X2AxisSettings.Title = "Miles";
            barChart1.X2AxisSettings.TitleOffset = 10;

            BarSeries bs = barChart1.Series[0] as BarSeries;
            bs.BarType = BarType.Horizontal;
            // The same arrays as the vertical layout, swapped between XData and YData.
            bs.XData = new double[] { 25, 38, 45, 62, 51 };
            bs.YData = new double[] { 1, 2, 3, 4, 5 };

            barChart1.YLabels = new string[] { "Shoes", "Food", "Clothes", "Furniture", "Appliances" };
        }

        private void resetX2AxisSettings() {
            // NaN range and interval with LabelType None leave no scale or labels on this axis.
            barChart1.X2AxisSettings.MinValue = double.NaN;
            barChart1.X2AxisSettings.MaxValue = double.NaN;
            barChart1.X2AxisSettings.Interval = double.NaN;
            barChart1.X2AxisSettings.Title = "";
            barChart1.X2AxisSettings.LabelType = LabelType.None;
        }

        private void resetY2AxisSettings() {
            barChart1.Y2AxisSettings.MinValue = double.NaN;
            barChart1.Y2AxisSettings.MaxValue = double.NaN;
            barChart1.Y2AxisSettings.Interval = double.NaN;
            barChart1.Y2AxisSettings.Title = "";
            barChart1.Y2AxisSettings.LabelType = LabelType.None;
        }

        private void cbHorizontal_CheckChanged(object sender, RoutedEventArgs e) {
            // Checked selects horizontal; unchecked restores the startup vertical layout.
            if (cbHorizontal.IsChecked.Value)
                applyHorizontalSettings();
            else
                applyVertSettings();
        }
    }
}
