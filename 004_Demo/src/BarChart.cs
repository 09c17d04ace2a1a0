/*
 * Shows one horizontal cylinder bar per weekday and lets the user mark progress on a bar and pin
 * annotations to it. The constructor fills three lists, sets up both axes and installs a single
 * BarSeries. Every handler afterwards reads that series back as Series[0] and ends with
 * UpdateChart so the change appears. The progress slider and the day selector share progressData,
 * which stores progress as an absolute bar length but shows it on the slider as a fraction of that
 * day's full value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

using MindFusion.Charting.Wpf;
using System.Collections.Generic;

namespace Demo
{
    /// <summary>
    /// Interaction logic for BarChart.xaml
    /// </summary>
    public partial class BarChart : UserControl
    {
        /// <summary>
        /// Bar positions along the vertical axis, one per weekday from 1 to 7.
        /// </summary>
        List<double> xData;
        /// <summary>
        /// Full bar lengths, and also the base that progress and annotation fractions are
        /// multiplied by.
        /// </summary>
        List<double> yData;
        /// <summary>
        /// Filled part of each bar, kept as an absolute length; it starts as a separate list with
        /// the same values as yData, so every bar begins fully filled.
        /// </summary>
        List<double> progressData;

        public BarChart()
        {
            InitializeComponent();

            xData = new List<double>() { 1, 2, 3, 4, 5, 6, 7 };
            yData = new List<double>() { 25, 20, 33, 36, 24, 15, 19 };
            progressData = new List<double>() { 25, 20, 33, 36, 24, 15, 19 };
            List<string> labels = new List<string>() { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };

            barChart.GridType = GridType.Horizontal;
            barChart.XAxisSettings.Title = "";
            barChart.XAxisSettings.LabelType = LabelType.Data;
            barChart.XAxisSettings.MinValue = 0;
            barChart.XAxisSettings.MaxValue = 40;
            barChart.XAxisSettings.Interval = 10;

            barChart.YAxisSettings.Title = "";
            barChart.YAxisSettings.LabelType = LabelType.Time;
            barChart.YLabels = labels;
            barChart.YAxisSettings.MinValue = 0;
            barChart.YAxisSettings.MaxValue = 7;
            barChart.YAxisSettings.Interval = 1;

            BarSeries barSeries = new BarSeries();
            barSeries.BarType = BarType.HorizontalCylinder;
            // The bars are horizontal, so lengths go to XData and positions go to YData, the
            // reverse of the field names.
            barSeries.XData = yData;
            barSeries.YData = xData;
            barSeries.Fills = Utilities.GetGradientFills(true);
            barSeries.Strokes = Utilities.GetGradientStrokes();
            barSeries.Progress = progressData;
            barSeries.StrokeThickness = 1;
            barSeries.StrokeLineJoin = PenLineJoin.Round;

            barChart.Series.Clear();
            barChart.Series.Add(barSeries);
        }

        /// <summary>
        /// Cycles 0, 1, 2 over successive clicks to choose the next annotation shape, and is shared
        /// by all clicks on this control.
        /// </summary>
        int index;
        private void OnAddAnnotationClick(object sender, RoutedEventArgs e)
        {
            BarSeries barSeries = barChart.Series[0] as BarSeries;
            Annotation annotation = new Annotation();
            annotation.Index = dayOfWeek.SelectedIndex;
            // The count is read before the add, so the first annotation is labelled "Annotation
            // 0".
            annotation.Label = "Annotation " + barSeries.Annotations.Count.ToString();
            // The value slider acts as a fraction of the bar: with Wednesday selected (33) and the
            // slider at 0.5, the annotation sits at 16.5.
            annotation.Value = yData[dayOfWeek.SelectedIndex] * value.Value;
            annotation.Size = 10;
            annotation.StrokeThickness = 2;

            if (index == 0)
            {
                annotation.AnnotationType = AnnotationType.Star;
                annotation.Stroke = Utilities.GetGradientStrokes()[dayOfWeek.SelectedIndex];
                annotation.Fill = Utilities.GetGradientFills()[dayOfWeek.SelectedIndex];
            }
            if (index == 1)
            {
                annotation.AnnotationType = AnnotationType.Ellipse;
                annotation.Stroke = Utilities.GetGradientStrokes()[dayOfWeek.SelectedIndex];
                annotation.Fill = Utilities.GetGradientFills()[dayOfWeek.SelectedIndex];
            }
            if (index == 2)
            {
                // Unlike the star and the ellipse, the heart gets no stroke or fill here, so it
                // keeps whatever the Annotation defaults are.
                annotation.AnnotationType = AnnotationType.Heart;
            }
            index++;
            if (index > 2)
                index = 0;

            barSeries.Annotations.Add(annotation);
            barChart.UpdateChart();
        }

        private void removeAnnotation_Click(object sender, RoutedEventArgs e)
        {
            BarSeries barSeries = barChart.Series[0] as BarSeries;
            // Removes the most recently added annotation; when there is none it removes nothing
            // but still redraws.
            if (barSeries.Annotations.Count > 0)
                barSeries.Annotations.Remove(barSeries.Annotations[barSeries.Annotations.Count - 1]);

            barChart.UpdateChart();
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Skips calls that arrive before the constructor has assigned progressData, such as
            // any raised during InitializeComponent.
            if (progressData != null)
            {
                // Turns the slider fraction back into a length: Monday (25) with the slider at 0.4
                // stores 10.
                progressData[dayOfWeek.SelectedIndex] = yData[dayOfWeek.SelectedIndex] * progress.Value;
                barChart.UpdateChart();
            }
        }

        private void dayOfWeek_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Shows the stored progress as a fraction again, so switching back to Monday after
            // storing 10 moves the slider to 0.4.
            if (progressData != null)
                progress.Value = progressData[dayOfWeek.SelectedIndex] / yData[dayOfWeek.SelectedIndex];
        }
    }
}
