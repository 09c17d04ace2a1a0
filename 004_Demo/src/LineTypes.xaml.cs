/*
 * Shows four random line series, with a combo box that switches their line type and a check box
 * that toggles scatter markers. The constructor builds the data and then calls
 * InitializeScatterSettings, which assigns per-series brushes and fills the scatterTypes list.
 * AddScatter reads that list by series index, so it must be filled before the combo box selection
 * is set and its handler fires. Each change ends with UpdateChart to redraw.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using MindFusion.Charting.Wpf;

namespace Demo
{
	public partial class LineTypes : UserControl
	{
		public LineTypes()
		{
			InitializeComponent();

			Random r = new Random();

			_lineChart.Title = "";

			_lineChart.XAxisSettings.MaxValue = 30;
			_lineChart.XAxisSettings.MinValue = 0;

			_lineChart.XAxisSettings.Title = "";
			_lineChart.XAxisSettings.LabelType = LabelType.Progression;

			_lineChart.YAxisSettings.MaxValue = 100;
			_lineChart.YAxisSettings.MinValue = 0;
			_lineChart.YAxisSettings.Title = "";
			_lineChart.YAxisSettings.Interval = 10;
			_lineChart.YAxisSettings.LabelType = LabelType.Auto;

			_lineChart.Series.Clear();
			for (int i = 0; i < 4; i++)
			{
				LineSeries series = new LineSeries();
				series.LineType = LineType.Simple;

				for (int j = 0; j < 31; j++)
				{
					// Most points fall between 0.1 and 4.1. r.Next(1, 6) returns 1 to 5, so about
					// one point in five is redrawn from 0.1 to 25.1 as a spike.
					double data = r.NextDouble() * 4 + 0.1;
					if (r.Next(1, 6) == 1)
						data = r.NextDouble() * 25 + 0.1;

					// Offsets place the series in separate bands: series 0 adds 15 and series 3
					// adds 0, so series 0 spans 15.1 to 40.1 within the 0 to 100 Y axis.
					data += (3 - i) * 5;

					series.YData.Add(data);
					series.XData.Add(j);
				}

				_lineChart.Series.Add(series);
			}

			this.InitializeScatterSettings();

			_lineChart.UpdateChart();

			cbLineType.SelectedIndex = 0;
		}

		private void InitializeScatterSettings()
		{
			// add strokes & fills
			if (cbLineType.SelectedIndex == 2)
			{
				scatterFills = Utilities.GetGradientFills();
				scatterStrokes = Utilities.GetGradientStrokes();
			}
			else
			{
				scatterFills = Utilities.GetGradientStrokes();
				scatterStrokes = Utilities.GetGradientFills();
			}

			for (int i = 0; i < 4; i++)
			{
				LineSeries series = _lineChart.Series[i] as LineSeries;

				series.Strokes.Clear();
				series.Fills.Clear();
				series.Strokes.Add(scatterStrokes[i]);
				series.Fills.Add(scatterFills[i]);
			}

			// Index order matches series order: series 0 gets Cross and series 3 gets Triangle.
			scatterTypes = new List<ScatterType>(4);
			scatterTypes.Add(ScatterType.Cross);
			scatterTypes.Add(ScatterType.Rectangle);
			scatterTypes.Add(ScatterType.Ellipse);
			scatterTypes.Add(ScatterType.Triangle);
		}

		private void setSelectedLineType()
		{
			for (int i = 0; i < 4; i++)
			{
				switch (cbLineType.SelectedIndex)
				{
					case 0: (_lineChart.Series[i] as LineSeries).LineType = LineType.Simple; break;
					case 1: (_lineChart.Series[i] as LineSeries).LineType = LineType.Spline; break;
					case 2: (_lineChart.Series[i] as LineSeries).LineType = LineType.Polyline; break;
					case 3:
					{
						(_lineChart.Series[i] as LineSeries).LineType = LineType.Stepped;
						for (int j = 0; j < _lineChart.Series.Count; j++)
							AddScatter(i);

						// If the box was unchecked, this raises CheckBox_Checked, which adds
						// markers to every series and redraws.
						cbScatter.IsChecked = true;
					} break;
				}
			}

			// Runs after every line type change, reapplying the brush lists chosen by the current
			// selection.
			this.InitializeScatterSettings();
		}

		private void AddScatter(int index)
		{
			LineSeries series = _lineChart.Series[index] as LineSeries;

			series.ScatterType = scatterTypes[index];
			series.ScatterSize = 13;
			series.ScatterStrokeThickness = 1;
			series.ScatterStrokes.Clear();
			series.ScatterStrokes.Add(Utilities.GetGradientStrokes()[index]);
			series.ScatterFills.Clear();
			series.ScatterFills.Add(Utilities.GetGradientFills()[index]);
		}

		private void RemoveScatter(int index)
		{
			LineSeries series = _lineChart.Series[index] as LineSeries;

			// Only the marker type is reset; the size and brushes set by AddScatter stay on the
			// series.
			series.ScatterType = ScatterType.None;
		}

		private void CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;

			if (checkBox.Name == "cbScatter")
			{
				for (int i = 0; i < _lineChart.Series.Count; i++)
					AddScatter(i);

				_lineChart.UpdateChart();
			}
		}

		private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;

			if (checkBox.Name == "cbScatter")
			{
				for (int i = 0; i < _lineChart.Series.Count; i++)
					RemoveScatter(i);

				_lineChart.UpdateChart();
			}
		}

		private void cbLineType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Returns early while the chart field is unassigned, so setSelectedLineType never
			// reads a null chart.
			if (_lineChart == null)
				return;

			this.setSelectedLineType();

			_lineChart.UpdateChart();
		}

		private List<ScatterType> scatterTypes;
		private List<Brush> scatterFills;
		private List<Brush> scatterStrokes;
	}

}
