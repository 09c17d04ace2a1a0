/*
 * Builds a pie of twelve monthly values, with inner and outer labels from a list of month names.
 * The user then picks which kind of label shows inside and outside the pie and moves the inner
 * labels with a slider. The constructor clears the series collection and adds one PieSeries. Every
 * handler reads that series back as Series[0], so the handlers depend on the constructor having
 * run and on the series staying at index 0.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MindFusion.Charting.Wpf;

namespace Demo
{
    //<summary>
    //Display the different properties of a pie chart.
    //</summary>
    public partial class PieChart : UserControl
    {
        public PieChart()
        {
            this.InitializeComponent();

            this.pieChart.TitleVisibility = Visibility.Collapsed;
            // Values line up with the month names by index; for example, "Apr" labels 45, the
            // largest slice.
            List<double> data = new List<double>(new double[] { 35, 16, 28.32, 45, 19, 33, 28.6, 16.92, 42.12, 5.05, 9.16, 8.33});
            List<string> months = new List<string>(new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" });
            PieSeries series = new PieSeries();
            series.Data = data;
            series.PieType = PieType.Pie;
            // Inner and outer labels share one list instance.
            series.InnerLabel = months;
            series.OuterLabel = months;
            series.Fills = Utilities.GetGradientStrokes();
            series.Strokes = Utilities.GetGradientFills();
            // Clearing first guarantees that Series[0] is the series built here.
            this.pieChart.Series.Clear();
            this.pieChart.Series.Add(series);

            // Through the handlers below, index 1 makes the inner labels DataPath and index 0
            // makes the outer labels Value.
            this.innerLabelType.SelectedIndex = 1;
            this.outerLabelType.SelectedIndex = 0;
            // The slider starts at the series' current InnerLabelLocation, so its first
            // ValueChanged does not move the labels.
            this.slider.Value = series.InnerLabelLocation;
        }

        /// <summary>
        /// Indexes 0 to 3 map to Value, DataPath, Both and NotSet. Any other index leaves
        /// InnerLabelType unchanged.
        /// </summary>
        private void innerLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PieSeries series = this.pieChart.Series[0] as PieSeries;

            if (innerLabelType.SelectedIndex == 0)
            {
                series.InnerLabelType = LabelType.Value;
            }
            if (innerLabelType.SelectedIndex == 1)
            {
                series.InnerLabelType = LabelType.DataPath;
            }
            if (innerLabelType.SelectedIndex == 2)
            {
                series.InnerLabelType = LabelType.Both;
            }
            if (innerLabelType.SelectedIndex == 3)
            {
                series.InnerLabelType = LabelType.NotSet;
            }
        }

        /// <summary>
        /// Uses the same index-to-type mapping as the inner label handler, applied to
        /// OuterLabelType.
        /// </summary>
        private void outerLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PieSeries series = this.pieChart.Series[0] as PieSeries;

            if (outerLabelType.SelectedIndex == 0)
            {
                series.OuterLabelType = LabelType.Value;
            }
            if (outerLabelType.SelectedIndex == 1)
            {
                series.OuterLabelType = LabelType.DataPath;
            }
            if (outerLabelType.SelectedIndex == 2)
            {
                series.OuterLabelType = LabelType.Both;
            }
            if (outerLabelType.SelectedIndex == 3)
            {
                series.OuterLabelType = LabelType.NotSet;
            }
        }

        /// <summary>
        /// Copies the slider value directly into InnerLabelLocation, with no scaling or clamping.
        /// </summary>
        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PieSeries series = this.pieChart.Series[0] as PieSeries;
            series.InnerLabelLocation = this.slider.Value;
        }

        private void outerSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
        }
    }
}
