/*
 * Shows one random line series with square markers on a chart set to zoom along the Y axis, with
 * buttons that zoom out and reset the zoom.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using MindFusion.Charting.Wpf;

namespace Demo
{
	public partial class Zoom : UserControl
	{
		public Zoom()
		{
			InitializeComponent();

			// Both brush lists are read at index 6 below, so each must hold at least seven
			// entries.
			List<Brush> scatterFills = Utilities.GetGradientFills();
			List<Brush> scatterStrokes = Utilities.GetGradientStrokes();

			lineChart.Behavior = Behavior.ZoomY;
			lineChart.TitleVisibility = Visibility.Collapsed;
			lineChart.YAxisSettings.Title = "";
			lineChart.XAxisSettings.Title = "";
			lineChart.XAxisSettings.LabelType = LabelType.Auto;
			lineChart.XAxisSettings.LabelRotationAngle = 90;
			lineChart.XAxisSettings.MinValue = 0;
			lineChart.XAxisSettings.MaxValue = 30;
			lineChart.XAxisSettings.Interval = 1;
			lineChart.YAxisSettings.LabelType = LabelType.Auto;
			lineChart.YAxisSettings.MinValue = 0;
			lineChart.YAxisSettings.MaxValue = 40;
			lineChart.YAxisSettings.Interval = 5;
			
			Random r = new Random();

			lineChart.Series.Clear();
			LineSeries series = new LineSeries();
			series.LineType = LineType.Simple;

			series.Strokes.Add(scatterStrokes[6]);
			series.Fills.Add(scatterFills[6]);
			series.ScatterFills.Add(scatterFills[6]);
			series.ScatterStrokes.Add(scatterStrokes[6]);
			series.ScatterSize = 15;
			series.ScatterType = ScatterType.Square;

			for (int j = 0; j < 31; j++)
			{
				double data = r.NextDouble() * 4 + 0.1;
				// r.Next(1, 3) returns 1 or 2, so about half the points are redrawn from 0.1 to
				// 25.1. After the +5 offset, values span 5.1 to 30.1, inside the 0 to 40 Y axis.
				if (r.Next(1, 3) == 1)
					data = r.NextDouble() * 25 + 0.1;

				data += 5;

				series.YData.Add(data);
				series.XData.Add(j);
			}
			lineChart.Series.Add(series);
		}

		private void OnResetZoomClick(object sender, RoutedEventArgs e)
		{
			lineChart.ResetZoom();
		}
	
		private void OnZoomOutClick(object sender, RoutedEventArgs e)
		{
			lineChart.ZoomOut();
		}
	}

}
