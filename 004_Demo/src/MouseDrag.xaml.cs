/*
 * Builds a bar chart and a two-series line chart, then switches the bar chart between vertical and
 * horizontal layouts from a combo box. The constructor fills the data lists kept in fields and
 * adds the series. Its final SelectedIndex assignment runs comboBox_SelectionChanged, which sets
 * axes, labels and scroll behavior. The handler reads barChart.Series[0], so the constructor must
 * have placed the bar series there first. Only the vertical branch configures the line chart; the
 * horizontal branch leaves the line chart untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using MindFusion.Charting;
using MindFusion.Charting.Wpf;

namespace Demo
{
	public partial class MouseDrag : UserControl
	{
		/// <summary>
		/// Bar positions and values are kept in fields so the handler can swap them between XData
		/// and YData when the orientation changes.
		/// </summary>
		private List<double> xDataBar;
		private List<double> yDataBar;
		private List<string> labelsBar;
		private List<double> xDataLine0;
		private List<double> yDataLine0;
		private List<double> xDataLine1;
		private List<double> yDataLine1;
		private List<string> labelsLine;

		public MouseDrag()
		{
			InitializeComponent();

			List<Brush> fills = Utilities.GetGradientFills();
			List<Brush> strokes = Utilities.GetGradientStrokes();

			// Six bars sit at x 20 to 120 in steps of 20. Their values run from -60 to 73, which
			// the horizontal layout's -80 to 80 axis covers.
			xDataBar = new List<double> { 20, 40, 60, 80, 100, 120 };
			yDataBar = new List<double> { 72, -60, 73, 59, -58, 63 };
			labelsBar = new List<string> {"March", "April", "May", "June", "July", "August"};

			labelsLine = new List<string> { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
			xDataLine0 = new List<double>();
			yDataLine0 = new List<double>();
			xDataLine1 = new List<double>();
			yDataLine1 = new List<double>();

			//BarChart
			barChart.TitleVisibility = System.Windows.Visibility.Collapsed;
			barChart.YAxisSettings.Title = "";
			barChart.XAxisSettings.Title = "";
			BarSeries barSeries = new BarSeries();
			barSeries.Fills = fills; barSeries.Strokes = strokes;
			barChart.Series.Clear();
			barChart.Series.Add(barSeries);
			
			//LineChart
			lineChart.TitleVisibility = System.Windows.Visibility.Collapsed;
			lineChart.YAxisSettings.Title = "";
			lineChart.XAxisSettings.Title = "";
			Random rand = new Random();
			lineChart.Series.Clear();
			// Outer loop j picks the series (0 or 1). Inner loop i gives 12 points whose x is the
			// month index 0 to 11.
			for (int j = 0; j < 2; j++)
				for (int i = 0; i < 12; i++)
				{
					double yVal = rand.NextDouble() * 4 + 0.1;
					// rand.Next(1, 3) returns 1 or 2, so about half the points replace the 0.1 to
					// 4.1 value with one from 0.1 to 25.1.
					if (rand.Next(1, 3) == 1) yVal = rand.NextDouble() * 25 + 0.1;
					// Adds 10 for j = 0 and 5 for j = 1, lifting the first series by 5. For
					// example, a base of 2.1 becomes 12.1 in the first series and 7.1 in the
					// second.
					yVal = yVal + (1 - j) * 5 + 5;
					if (j == 0)
					{
						yDataLine0.Add(yVal); xDataLine0.Add(i);
					}
					else
					{
						yDataLine1.Add(yVal); xDataLine1.Add(i);
					}
				}
			// The first line series takes entry 0 of both helper lists and draws vertical-ellipse
			// markers at each point; the second series below takes entry 1.
			LineSeries lineSeries = new LineSeries() { LineType = MindFusion.Charting.Wpf.LineType.Simple };
			lineSeries.Strokes.Add(fills[0]);
			lineSeries.Fills.Add(strokes[0]);
			lineSeries.ScatterFills.Add(fills[0]);
			lineSeries.ScatterStrokes.Add(strokes[0]);
			lineSeries.ScatterType = ScatterType.VEllipse;
			lineSeries.XData = xDataLine0;
			lineSeries.YData = yDataLine0;
			lineChart.Series.Add(lineSeries);

			//Second LineSeries
			LineSeries lineSeriesSecond = new LineSeries() { LineType = MindFusion.Charting.Wpf.LineType.Simple };
			lineSeriesSecond.Strokes.Add(fills[1]);
			lineSeriesSecond.Fills.Add(strokes[1]);
			lineSeriesSecond.ScatterFills.Add(fills[1]);
			lineSeriesSecond.ScatterStrokes.Add(strokes[1]);
			lineSeriesSecond.ScatterType = ScatterType.VEllipse;
			lineSeriesSecond.XData = xDataLine1;
			lineSeriesSecond.YData = yDataLine1;
			lineChart.Series.Add(lineSeriesSecond);

			// The handler runs on this change and applies the vertical layout to both charts at
			// startup.
			comboBox.SelectedIndex = 0; //Vertical BarChart type
		}

		private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Casts the first series, which the constructor added as the only bar series.
			BarSeries barSeries = barChart.Series[0] as BarSeries;		

			if (comboBox.SelectedIndex == 0)  //Vertical BarChart
			{
				// Sets each gradient fill to run left to right across a vertical bar's width.
				foreach (Brush brush in barSeries.Fills)
					if (brush is LinearGradientBrush)
			{
				LinearGradientBrush grBrush = brush as LinearGradientBrush;
				grBrush.StartPoint = new Point(0, 0); grBrush.EndPoint = new Point(1, 0);
			}
				barChart.GridType = GridType.Horizontal;
				barChart.Behavior = Behavior.Both;
				barChart.YLabels = new List<string>();
				barChart.XLabels = labelsBar;
				barChart.YAxisSettings.LabelType = LabelType.AutoScale;
				barChart.XAxisSettings.LabelType = LabelType.Format;
				barSeries.BarType = BarType.Vertical;
				barSeries.XData = xDataBar;
				barSeries.YData = yDataBar;			
				barChart.YAxisSettings.Interval = 20;
				barChart.XAxisSettings.MinValue = 0;
				barChart.XAxisSettings.MaxValue = 120;
				barChart.XAxisSettings.Interval = 20;

				// The line chart labels x by point index in steps of 1, scales y automatically in
				// steps of 10, and scrolls only vertically.
				lineChart.GridType = GridType.Horizontal;
				lineChart.Behavior = Behavior.VerticalScroll;
				lineChart.XAxisSettings.LabelType = LabelType.Index;
				lineChart.XAxisSettings.Interval = 1;
				lineChart.YAxisSettings.LabelType = LabelType.AutoScale;
				lineChart.YLabels = new List<string>();
				lineChart.YAxisSettings.Interval = 10;
			}
			else if (comboBox.SelectedIndex == 1) //Horizontal BarChart
			{			
				// Sets each gradient fill to run top to bottom, across the thickness of a
				// horizontal bar.
				foreach (Brush brush in barSeries.Fills)
					if (brush is LinearGradientBrush)
					{
						LinearGradientBrush grBrush = brush as LinearGradientBrush;
						grBrush.StartPoint = new Point(0, 0); grBrush.EndPoint = new Point(0, 1);
					}
				barChart.GridType = GridType.Vertical;
				barChart.Behavior = Behavior.HorizontalScroll;
				barChart.XLabels = new List<string>();
				barChart.YLabels = labelsBar;
				barChart.YAxisSettings.LabelType = LabelType.Format;
				barChart.XAxisSettings.LabelType = LabelType.AutoScale;
				barSeries.BarType = BarType.Horizontal;
				// Swapping the lists puts the values on the X axis and the positions 20 to 120 on
				// the Y axis. This matches the -80 to 80 and 0 to 120 ranges set below.
				barSeries.XData = yDataBar;
				barSeries.YData = xDataBar;				
				barChart.XAxisSettings.MaxValue = 80;
				barChart.XAxisSettings.MinValue = -80;
				barChart.XAxisSettings.Interval = 20;
				barChart.YAxisSettings.MinValue = 0;
				barChart.YAxisSettings.MaxValue = 120;
				barChart.YAxisSettings.Interval = 20;				
			}
		}
	}
}
