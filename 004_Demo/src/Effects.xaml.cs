/*
 * Builds a demo page of four charts (bar, line, pie and radar) that share two gradient brush
 * lists, and lets the user put a drop shadow, a blur or no effect on the first series of each
 * chart. The constructor styles each chart's first series and axes once. cbEffect_SelectionChanged
 * then gives every series a new effect object and shows the slider that matches it. The two slider
 * handlers edit those existing effect objects in place, so they depend on the combo box having
 * installed the matching effect type first; their SelectedIndex checks make sure of this.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using MindFusion.Charting.Wpf;
using System.Windows.Media.Effects;

namespace Demo
{
    public partial class Effects : UserControl
    {
        /// <summary>
        /// Assigned as Fills of every series and as ScatterStrokes of the line and radar series, so
        /// the two lists trade roles for the scatter markers.
        /// </summary>
        private List<Brush> brushes = Utilities.GetGradientStrokes();
        /// <summary>
        /// Assigned as Strokes of every series and as scatter fills. Its first brush also borders
        /// the radar labels.
        /// </summary>
        private List<Brush> strokes = Utilities.GetGradientFills();

        #region Constructor
        /// <summary>
        /// Creates a new effects page.
        /// </summary>
        public Effects()
        {
            InitializeComponent();

            // Each chart must hold a series of the cast type at index 0. Otherwise the as-cast
            // yields null and the next assignment throws.
            BarSeries barSeries = barChart.Series[0] as BarSeries;
            barSeries.Fills = brushes;
            barSeries.Strokes = strokes;

            barChart.XAxisSettings.Title = "";
            barChart.XAxisSettings.LabelType = LabelType.WholeNumbers;
            barChart.YAxisSettings.Title = "";

            LineSeries lineSeries = lineChart.Series[0] as LineSeries;
            lineSeries.Fills = brushes;
            lineSeries.Strokes = strokes;
            lineSeries.ScatterFills = strokes;
            lineSeries.ScatterStrokes = brushes;
            lineSeries.ScatterType = ScatterType.Rectangle;
            lineSeries.ScatterSize = 10;
            lineSeries.LineType = LineType.Bezier;
            // Replaces the line series' Y values with four fixed points.
            lineSeries.YData = new double[]{82, 17, 42, 28};
            // Shifts every X value down by one, so a series that starts at 1 starts at 0. The
            // unboxing cast requires each element to be a double.
            for(int i = 0; i < lineSeries.XData.Count; i++)
            {
                lineSeries.XData[i] = (double)lineSeries.XData[i] - 1;
            }

            lineChart.XAxisSettings.Title = "";
            lineChart.XAxisSettings.LabelType = LabelType.WholeNumbers;
            lineChart.YAxisSettings.Title = "";

            PieSeries pieSeries = pieChart.Series[0] as PieSeries;
            pieSeries.Fills = brushes;
            pieSeries.Strokes = strokes;
            pieSeries.OuterLabelType = LabelType.WholeNumbers;
            pieSeries.InnerLabelType = LabelType.Percent;
            pieChart.PlotAreaMargin = new Thickness(30);

            RadarSeries radarSeries = radarChart.Series[0] as RadarSeries;
            radarSeries.Fills = brushes;
            radarSeries.Strokes = strokes;
            radarSeries.ScatterFills = strokes;
            radarSeries.ScatterStrokes = brushes;
            // Labels take the first brush of each list, so both lists must be non-empty.
            radarSeries.LabelBackground = brushes[0];
            radarSeries.LabelBorderBrush = strokes[0];
            radarSeries.LabelForeground = Brushes.White;

            radarChart.TitleVisibility = Visibility.Collapsed;

            radarChart.InnerLabelAngle = 90;
            radarChart.OuterStrokeDashArray = null;
            radarChart.InnerStrokeDashArray = null;
            radarChart.OuterLabelBackground = null;
            radarChart.OuterLabelType = LabelType.WholeNumbers;
            radarChart.OuterLabelBorderThickness = new Thickness(0);
        }
        #endregion

        #region User interaction
        private void cbEffect_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The handler can run while InitializeComponent is still building the page, before the
            // charts exist. Returning early keeps it from touching null fields.
            if (barChart == null)
                return;

            ComboBox comboBox = sender as ComboBox;
            // Index 0 is drop shadow, 1 is blur and 2 is no effect. Each branch also shows only
            // the slider and label that control the chosen effect.
            if(comboBox.SelectedIndex == 0)
            {
                ChartSeries series = barChart.Series[0];
                // Each series gets its own effect instance, seeded from the slider's current value
                // so the shadow matches the slider. shadowSlider_ValueChanged later edits these
                // instances directly.
                series.Effect = new DropShadowEffect() 
                { 
                    Opacity = 0.5, 
                    ShadowDepth = shadowSlider.Value 
                };

                series = lineChart.Series[0];
                series.Effect = new DropShadowEffect()
                {
                    Opacity = 0.5, 
                    ShadowDepth = shadowSlider.Value 
                };

                series = pieChart.Series[0];
                series.Effect = new DropShadowEffect() 
                { 
                    Opacity = 0.5, 
                    ShadowDepth = shadowSlider.Value 
                };

                series = radarChart.Series[0];
                series.Effect = new DropShadowEffect() 
                { 
                    Opacity = 0.5, 
                    ShadowDepth = shadowSlider.Value 
                };

                blurSlider.Visibility = Visibility.Collapsed;
                blurText.Visibility = Visibility.Collapsed;

                shadowSlider.Visibility = Visibility.Visible;
                shadowText.Visibility = Visibility.Visible;
            }

            if(comboBox.SelectedIndex == 1)
            {
                ChartSeries series = barChart.Series[0];
                // The radius comes from blurSlider, which keeps its value while hidden, so
                // switching back to blur restores the last chosen radius.
                series.Effect = new BlurEffect() 
                { 
                    Radius = blurSlider.Value 
                };

                series = lineChart.Series[0];
                series.Effect = new BlurEffect()
                {
                    Radius = blurSlider.Value 
                };

                series = pieChart.Series[0];
                series.Effect = new BlurEffect() 
                { 
                    Radius = blurSlider.Value 
                };

                series = radarChart.Series[0];
                series.Effect = new BlurEffect() 
                { 
                    Radius = blurSlider.Value 
                };

                blurSlider.Visibility = Visibility.Visible;
                blurText.Visibility = Visibility.Visible;

                shadowSlider.Visibility = Visibility.Collapsed;
                shadowText.Visibility = Visibility.Collapsed;
            }

            if(comboBox.SelectedIndex == 2)
            {
                // Clearing Effect removes any shadow or blur. Both sliders are hidden because
                // neither has an effect to drive.
                barChart.Series[0].Effect = null;
                lineChart.Series[0].Effect = null;
                pieChart.Series[0].Effect = null;
                radarChart.Series[0].Effect = null;

                blurSlider.Visibility = Visibility.Collapsed;
                blurText.Visibility = Visibility.Collapsed;

                shadowSlider.Visibility = Visibility.Collapsed;
                shadowText.Visibility = Visibility.Collapsed;
            }

            // Redraws the bar, line and pie charts so the new effects are shown.
            barChart.UpdateChart();
            lineChart.UpdateChart();
            pieChart.UpdateChart();
        }

        private void shadowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Acts only while drop shadow is selected. With any other choice the Effect is a
            // BlurEffect or null, and the as-cast below would give null.
            if (barChart == null || cbEffect.SelectedIndex != 0)
                return;

            (barChart.Series[0].Effect as DropShadowEffect).ShadowDepth = e.NewValue;
            (lineChart.Series[0].Effect as DropShadowEffect).ShadowDepth = e.NewValue;
            (pieChart.Series[0].Effect as DropShadowEffect).ShadowDepth = e.NewValue;
            (radarChart.Series[0].Effect as DropShadowEffect).ShadowDepth = e.NewValue;
            // Redraws after the in-place edit. For example, moving the slider to 8 sets
            // ShadowDepth to 8 on all four series.
            barChart.UpdateChart();
            lineChart.UpdateChart();
            pieChart.UpdateChart();
        }

        private void blurSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Acts only while blur is selected, since only then is every Effect a BlurEffect that
            // the as-cast below can reach.
            if (barChart == null || cbEffect.SelectedIndex != 1)
                return;

            (barChart.Series[0].Effect as BlurEffect).Radius = e.NewValue;
            (lineChart.Series[0].Effect as BlurEffect).Radius = e.NewValue;
            (pieChart.Series[0].Effect as BlurEffect).Radius = e.NewValue;
            (radarChart.Series[0].Effect as BlurEffect).Radius = e.NewValue;
            // Redraws after the radius change. A slider value of 5 gives each series a blur radius
            // of 5.
            barChart.UpdateChart();
            lineChart.UpdateChart();
            pieChart.UpdateChart();
        }
        #endregion
    }
}
