/*
 * Builds a three-series radar chart and lets the user switch its marker style, area fill, markers,
 * labels, start angle and angle step. The constructor gives the series at positions 0, 1 and 2 the
 * palette entries 2, 0 and 1. The area checkbox handlers rely on that same position-to-palette
 * mapping when they rebuild each series' fills and strokes. Every handler returns early while the
 * chart field is still null, and otherwise writes directly to the chart or to each RadarSeries.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;

using MindFusion.Charting.Wpf;
using System.Windows.Media;

namespace Demo
{
	public partial class RadarTypes : UserControl
	{
		public RadarTypes()
		{
			InitializeComponent();

			double scatterSize = 12;
			radarChart.Series.Clear();
			RadarSeries radarSeries = new RadarSeries();
			// The first series is drawn with palette entry 2, not entry 0. The area handlers
			// repeat this pairing by series position.
			radarSeries.Data = new double[] { 50, 57, 85, 66, 80, 88 };
			// Palette index 2 requires each of the three lists to hold at least three brushes.
			Brush fill = brushes[2];
			Brush fillTrans = brushesTrans[2];
			Brush stroke = strokes[2];
			radarSeries.Fills.Add(fillTrans);
			radarSeries.Strokes.Add(stroke);
			radarSeries.LabelBackground = fill;
			radarSeries.LabelBorderBrush = stroke;
			radarSeries.LabelForeground = Brushes.White;
			radarSeries.ScatterFills.Add(fill);
			radarSeries.ScatterStrokes.Add(stroke);
			radarSeries.ScatterSize = scatterSize;
			radarChart.Series.Add(radarSeries);

			radarSeries = new RadarSeries();
			radarSeries.Data = new double[] { 20, 30, 45, 90, 60, 58 };
			fill = brushes[0];
			fillTrans = brushesTrans[0];
			stroke = strokes[0];
			radarSeries.Fills.Add(fillTrans);
			radarSeries.Strokes.Add(stroke);
			radarSeries.LabelBackground = fill;
			radarSeries.LabelBorderBrush = stroke;
			radarSeries.LabelForeground = Brushes.White;
			radarSeries.ScatterFills.Add(fill);
			radarSeries.ScatterStrokes.Add(stroke);
			radarSeries.ScatterSize = scatterSize;
			radarChart.Series.Add(radarSeries);

			radarSeries = new RadarSeries();
			radarSeries.Data = new double[] { 80, 90, 65, 46, 23, 30 };
			fill = brushes[1];
			fillTrans = brushesTrans[1];
			stroke = strokes[1];
			radarSeries.Fills.Add(fillTrans);
			radarSeries.Strokes.Add(stroke);
			radarSeries.LabelBackground = fill;
			radarSeries.LabelBorderBrush = stroke;
			radarSeries.LabelForeground = Brushes.White;
			radarSeries.ScatterFills.Add(fill);
			radarSeries.ScatterStrokes.Add(stroke);
			radarSeries.ScatterSize = scatterSize;
			radarChart.Series.Add(radarSeries);

			// UpdateChart is called once after all series and chart-wide settings are applied.
			radarChart.TitleVisibility = Visibility.Collapsed;
			radarChart.InnerLabelAngle = 90;
			radarChart.OuterStrokeDashArray = null;
			radarChart.InnerStrokeDashArray = null;
			radarChart.OuterLabelBackground = null;
			radarChart.OuterLabelBorderThickness = new Thickness(0);

			radarChart.UpdateChart();

		}

		private void cbRadarType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (radarChart == null)
				return;

			ComboBox cbRadarType = sender as ComboBox;
			foreach (ChartSeries series in radarChart.Series)
			{
				if (series is RadarSeries)
				{
					RadarSeries radarSeries = series as RadarSeries;

					// Indices 0–2 select Triangle, Square and Circle. Any other index leaves each
					// series' style unchanged.
					if (cbRadarType.SelectedIndex == 0)
						radarSeries.RadarStyle = RadarStyle.Triangle;
					if (cbRadarType.SelectedIndex == 1)
						radarSeries.RadarStyle = RadarStyle.Square;
					if (cbRadarType.SelectedIndex == 2)
						radarSeries.RadarStyle = RadarStyle.Circle;
				}
			}
		}

		private void cbArea_Checked(object sender, RoutedEventArgs e)
		{
			if (radarChart == null)
				return;

			// The loop index is used instead of foreach because the index picks each series'
			// palette entry: position 0 gets entry 2, position 1 gets entry 0, and position 2 gets
			// entry 1.
			for (int i = 0; i < radarChart.Series.Count; i++)
			{
				ChartSeries series = radarChart.Series[i];
				if (series is RadarSeries)
				{
					RadarSeries radar = series as RadarSeries;
					// Clearing first means re-checking replaces the brushes instead of adding
					// more, so each series holds exactly one fill and one stroke.
					radar.Fills.Clear();
					radar.Strokes.Clear();
					if (i == 0)
					{
						radar.Fills.Add(brushesTrans[2]);
						radar.Strokes.Add(strokes[2]);
						radar.StrokeThickness = 1;
					}
					if (i == 1)
					{
						radar.Fills.Add(brushesTrans[0]);
						radar.Strokes.Add(strokes[0]);
						radar.StrokeThickness = 1;
					}
					if (i == 2)
					{
						radar.Fills.Add(brushesTrans[1]);
						radar.Strokes.Add(strokes[1]);
						radar.StrokeThickness = 1;
					}
				}
			}
		}

		private void cbArea_UnChecked(object sender, RoutedEventArgs e)
		{
			if (radarChart == null)
				return;

			for (int i = 0; i < radarChart.Series.Count; i++)
			{
				ChartSeries series = radarChart.Series[i];
				if (series is RadarSeries)
				{
					RadarSeries radar = series as RadarSeries;
					// Fills are cleared and not replaced, so only the outline remains. It is drawn
					// thicker, at 3 instead of 1, with a brush from the brushes list and the same
					// palette index as the checked state.
					radar.Fills.Clear();
					radar.Strokes.Clear();
					if (i == 0)
					{
						radar.Strokes.Add(brushes[2]);
						radar.StrokeThickness = 3;
					}
					if (i == 1)
					{
						radar.Strokes.Add(brushes[0]);
						radar.StrokeThickness = 3;
					}
					if (i == 2)
					{
						radar.Strokes.Add(brushes[1]);
						radar.StrokeThickness = 3;
					}
				}
			}
		}

		private void cbScatters_Checked(object sender, RoutedEventArgs e)
		{
			if (radarChart == null)
				return;

			radarChart.ShowScatters = true;
		}

		private void cbScatters_UnChecked(object sender, RoutedEventArgs e)
		{
			if (radarChart == null)
				return;

			radarChart.ShowScatters = false;
		}

		private void sliderAngle_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (radarChart == null)
				return;

			radarChart.StartAngle = (sender as Slider).Value;
		}

		private void sliderStep_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (radarChart == null)
				return;
			// The slider value is truncated to an int, so 45.7 becomes a step of 45.
			radarChart.AngleStep = (int)(sender as Slider).Value;
		}

		private void cbLabels_Checked(object sender, RoutedEventArgs e)
		{
			if (radarChart == null)
				return;

			for (int i = 0; i < radarChart.Series.Count; i++)
			{
				ChartSeries series = radarChart.Series[i];
				if (series is RadarSeries)
				{
					RadarSeries radar = series as RadarSeries;
					// Checked shows each point's value, and unchecked switches back to
					// OuterOutward. Both apply to every radar series.
					radar.LabelType = LabelType.YValue;
				}
			}
		}

		private void cbLabels_UnChecked(object sender, RoutedEventArgs e)
		{
			if (radarChart == null)
				return;

			for (int i = 0; i < radarChart.Series.Count; i++)
			{
				ChartSeries series = radarChart.Series[i];
				if (series is RadarSeries)
				{
					RadarSeries radar = series as RadarSeries;
					radar.LabelType = LabelType.OuterOutward;
				}
			}
		}

		/// <summary>
		/// The field named brushes holds GetGradientStrokes and strokes holds GetGradientFills. The
		/// constructor and handlers use them by these field names.
		/// </summary>
		private List<Brush> brushes = Utilities.GetGradientStrokes();
		private List<Brush> strokes = Utilities.GetGradientFills();
        private List<Brush> brushesTrans = Utilities.GetGradientStrokes(180);
	}
}
