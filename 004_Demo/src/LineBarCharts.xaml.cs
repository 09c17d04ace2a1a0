/*
 * Configures a line chart and a bar chart in code from fixed lists on a 0–100 by 0–60 grid. Combo
 * boxes and a checkbox then change label settings on each chart's single series. The constructor
 * clears each chart's series before adding its own, so the handlers can reach that series as
 * Series[0]. The constructor ends by setting the controls' initial selections.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using MindFusion.Charting.Wpf;

namespace Demo
{
	/// <summary>
	/// Interaction logic for LineBarCharts.xaml
	/// </summary>
	public partial class LineBarCharts : System.Windows.Controls.UserControl
	{
		private List<double> xData;
		private List<double> yData;
		private List<double> xbarData;
		private List<string> xLabelData;
		private List<double> barInnerLabelData;
		private List<double> ybarData;

		#region | Construction |

		public LineBarCharts()
		{
			this.InitializeComponent();

            // Eleven x positions, 0 to 60 in steps of 6, paired one to one with the eleven y
            // values below.
            this.xData = new List<double>(new double[] { 0, 6, 12, 18, 24, 30, 36, 42, 48, 54, 60} );

            this.yData = new List<double>(new double[] { 20, 73, 31, 49, 15, 87, 25, 76, 48, 71, 59} );

            // Ten bar positions starting at 6, paired with the ten heights in ybarData.
            this.xbarData = new List<double>(new double[] { 6, 12, 18, 24, 30, 36, 42, 48, 54, 60 });

            // Twelve month names are used as axis and bar labels.
            this.xLabelData = new List<string>(new string[] { "Jan","Feb","Mar","Apr","May","Jun","Jul","Aug","Sep","Oct","Nov","Dec" });

            this.barInnerLabelData = new List<double>(new double[] { 6, 12, 18, 24, 30, 36, 42, 48, 54, 60 });

            this.ybarData = new List<double>(new double[] { 20, 73, 31, 49, 15, 87, 25, 76, 48, 71 });

			lineChart.TitleVisibility = System.Windows.Visibility.Collapsed;

			lineChart.Series.Clear();
				
			LineSeries ls = new LineSeries();
			ls.LineType = LineType.Line;

			// Index 3 needs at least four entries. Using the same index for line, markers and bars
			// gives every series the same colour.
			ls.Fills.Add(Utilities.GetGradientFills()[3]);
			ls.Strokes.Add(Utilities.GetGradientStrokes()[3]);

			ls.ScatterFills.Add(Utilities.GetGradientFills()[3]);
			ls.ScatterStrokes.Add(Utilities.GetGradientStrokes()[3]);

			ls.ScatterType = ScatterType.Rectangle;
			ls.ScatterSize = 20;
			ls.XData = xData;
			ls.YData = yData;

			// Each point is labelled with its y value. The checkbox handlers switch this between
			// yData and an empty list.
			ls.Labels = yData;

			lineChart.Series.Add(ls);

			// Ticks fall at 0, 20, …, 100, which covers the largest y value, 87.
			lineChart.YAxisSettings.Interval = 20;
			lineChart.YAxisSettings.LabelType = LabelType.AutoScale;
			lineChart.YAxisSettings.MinValue = 0;
			lineChart.YAxisSettings.MaxValue = 100;
			lineChart.YAxisSettings.Title = "";
			lineChart.YAxisSettings.LabelOffset = 10;

			// Steps of 6 from 0 to 60 give eleven ticks, one under each xData point.
			lineChart.XAxisSettings.Interval = 6;
			lineChart.XAxisSettings.LabelType = LabelType.Label;
			lineChart.XAxisSettings.MinValue = 0;
			lineChart.XAxisSettings.MaxValue = 60;
			lineChart.XAxisSettings.Title = "";
			lineChart.XAxisSettings.LabelOffset = 10;

			lineChart.XLabels = xLabelData;

			barChart.TitleVisibility = Visibility.Collapsed;
			barChart.Series.Clear();

			BarSeries bs = new BarSeries();

			bs.Fills.Add(Utilities.GetGradientFills()[3]);
			bs.Strokes.Add(Utilities.GetGradientStrokes()[3]);
			bs.XData = xbarData;
			bs.YData = ybarData;

			// The inner and top labels start as month names. The combo selections made at the end
			// of the constructor set the label type that is then applied.
			bs.InnerLabel = xLabelData;
		    bs.InnerLabelType = LabelType.Label;

			bs.TopLabel = xLabelData;
			bs.TopLabelType = LabelType.Label;

			barChart.Series.Add(bs);

			barChart.YAxisSettings.Interval = 20;
			barChart.YAxisSettings.LabelType = LabelType.AutoScale;
			barChart.YAxisSettings.MinValue = 0;
			barChart.YAxisSettings.MaxValue = 100;
			barChart.YAxisSettings.Title = "";
			barChart.YAxisSettings.LabelOffset = 10;

			barChart.XAxisSettings.Interval = 6;
			barChart.XAxisSettings.LabelType = LabelType.Label;
			barChart.XAxisSettings.MinValue = 0;
			barChart.XAxisSettings.MaxValue = 60;
			barChart.XAxisSettings.Title = "";
			barChart.XAxisSettings.LabelOffset = 10;

			barChart.XLabels = xLabelData;

			// Changing SelectedIndex raises SelectionChanged. Index 0 maps to ShowValue for inner
			// labels, and index 3 maps to None for top labels.
			innerLabelType.SelectedIndex = 0;
			topLabelType.SelectedIndex = 3;
			checkBox.IsChecked = true;
			
		}

		#endregion


		#region | Methods |
        private void labelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void innerLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The as-cast gives null if Series[0] is not a BarSeries.
            BarSeries bs = this.barChart.Series[0] as BarSeries;

            // Index 0 maps to ShowValue, 1 to Label, 2 to Value and 3 to None. Any other index,
            // including -1 for no selection, leaves the type unchanged.
            if (innerLabelType.SelectedIndex == 0)
            {
                bs.InnerLabelType = LabelType.ShowValue;
            }

            if (innerLabelType.SelectedIndex == 1)
            {
                bs.InnerLabelType = LabelType.Label;
            }

            if (innerLabelType.SelectedIndex == 2)
            {
                bs.InnerLabelType = LabelType.Value;
            }

            if (innerLabelType.SelectedIndex == 3)
            {
                bs.InnerLabelType = LabelType.None;
            }
        }

        /// <summary>
        /// This uses the same index-to-type mapping as the inner label handler.
        /// </summary>
        private void topLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BarSeries bs = this.barChart.Series[0] as BarSeries;

            if (topLabelType.SelectedIndex == 0)
            {
                bs.TopLabelType = LabelType.ShowValue;
            }

            if (topLabelType.SelectedIndex == 1)
            {
                bs.TopLabelType = LabelType.Label;
            }

            if (topLabelType.SelectedIndex == 2)
            {
                bs.TopLabelType = LabelType.Value;
            }

            if (topLabelType.SelectedIndex == 3)
            {
                bs.TopLabelType = LabelType.None;
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            LineSeries ls = this.lineChart.Series[0] as LineSeries;
            // Reattaches the same yData list that also supplies the series' YData.
            ls.Labels = yData;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            LineSeries ls = this.lineChart.Series[0] as LineSeries;
            // An empty list removes all point labels but keeps the series' x and y data.
            ls.Labels = new List<double>();
        }

		#endregion

	}
}
