/*
 * Sets up a radar chart of two six-point series and lets the user change its label placement and
 * offsets from combo boxes and sliders. The constructor takes colours from the three brush lists,
 * which are filled by field initializers before the constructor body runs. It then sets the
 * chart's scale and labels and calls UpdateChart once at the end. Each handler writes straight to
 * the chart or to every RadarSeries in it, and returns early while the chart field is still null.
 */
using System.Windows;
using System.Windows.Controls;

using MindFusion.Charting.Wpf;
using System.Collections.Generic;
using System.Windows.Media;

namespace Demo
{
	public partial class RadarChart : UserControl
{
	public RadarChart()
	{
		InitializeComponent();

		// One marker size is shared by both series so their markers match.
		double scatterSize = 12;
		// Series are cleared first, so the chart holds only the two series built below.
		radarChart.Series.Clear();
		RadarSeries radarSeries = new RadarSeries();
		radarSeries.Data = new double[] { 40, 60, 90, 160, 120, 116 };
		radarSeries.Labels = new string[] {"Data 1", "Data 2",
													"Data 3", "Data 4", "Data 5", "Data 6"};
		// The first series uses the last entry of each list, which needs at least one brush in
		// each list. The second series uses the second-to-last entry, which needs at least two.
		Brush fill = brushes[brushes.Count - 1];
		Brush fillTrans = brushesTrans[brushesTrans.Count - 1];
		Brush stroke = strokes[strokes.Count - 1];
		// The area takes the brush from brushesTrans, while the markers and the label backgrounds
		// take the brush from brushes.
		radarSeries.Fills.Add(fillTrans);
		radarSeries.Strokes.Add(stroke);
		radarSeries.LabelBackground = fill;
		radarSeries.LabelBorderBrush = stroke;
		radarSeries.LabelForeground = Brushes.White;
		radarSeries.ScatterFills.Add(fill);
		radarSeries.ScatterStrokes.Add(stroke);
		radarSeries.ScatterSize = scatterSize;
		radarSeries.LabelOffset = 30;
		radarChart.Series.Add(radarSeries);
		
		radarSeries = new RadarSeries();
		radarSeries.Data = new double[] { 154, 155, 130, 92, 46, 60 };
		radarSeries.Labels = new string[] {"Data 1", "Data 2",
													"Data 3", "Data 4", "Data 5", "Data 6"};
		fill = brushes[brushes.Count - 2];
		fillTrans = brushesTrans[brushesTrans.Count - 2];
		stroke = strokes[strokes.Count - 2];
		radarSeries.Fills.Add(fillTrans);
		radarSeries.Strokes.Add(stroke);
		radarSeries.LabelBackground = fill;
		radarSeries.LabelBorderBrush = stroke;
		radarSeries.LabelForeground = Brushes.White;
		radarSeries.ScatterFills.Add(fill);
		radarSeries.ScatterStrokes.Add(stroke);
		radarSeries.ScatterSize = scatterSize;
		radarSeries.LabelOffset = 30;
		radarChart.Series.Add(radarSeries);
		
		radarChart.TitleVisibility = Visibility.Collapsed;
		// With a 0–200 range and an interval of 40, the scale has five steps, which matches the
		// six inner labels from $1000 to $6000. All data values fall inside this range.
		radarChart.MinValue = 0;
		radarChart.MaxValue = 200;
		radarChart.Interval = 40;
		radarChart.InnerLabelOffset = 0.15;
		radarChart.OuterStrokeDashArray = null;
		radarChart.InnerStrokeDashArray = null;
		radarChart.OuterLabelBackground = null;
		radarChart.OuterLabelBorderThickness = new Thickness(0);
		radarChart.OuterLabels = new string[] {"January", "February", "March",
											"April", "May", "June"};
		radarChart.InnerLabels = new string[] { "$ 1000", "$ 2000", "$ 3000", "$ 4000", "$ 5000", "$ 6000" };
		radarChart.RadarType = RadarType.Closed;
		
		// Called after all series and chart settings are in place.
		radarChart.UpdateChart();

	}
	
	private void OuterLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		// Handlers can be raised before the chart field is assigned, so this guard skips those
		// early events.
		if (radarChart == null)
			return;
		
		ComboBox cbOuter = sender as ComboBox;
		// Indices 0–3 map to the four LabelType values. Any other index, such as -1 for no
		// selection, leaves the current type unchanged.
		if (cbOuter.SelectedIndex == 0)
			radarChart.OuterLabelType = LabelType.Inside;
		if (cbOuter.SelectedIndex == 1)
			radarChart.OuterLabelType = LabelType.Outside;
		if (cbOuter.SelectedIndex == 2)
			radarChart.OuterLabelType = LabelType.InnerOutward;
		if (cbOuter.SelectedIndex == 3)
			radarChart.OuterLabelType = LabelType.OuterOutward;
	}
	
	private void InnerLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (radarChart == null)
			return;
		
		ComboBox cbInner = sender as ComboBox;
		if (cbInner.SelectedIndex == 0)
			radarChart.InnerLabelType = LabelType.Inside;
		if (cbInner.SelectedIndex == 1)
			radarChart.InnerLabelType = LabelType.Outside;
		if (cbInner.SelectedIndex == 2)
			radarChart.InnerLabelType = LabelType.InnerOutward;
		if (cbInner.SelectedIndex == 3)
			radarChart.InnerLabelType = LabelType.OuterOutward;
	}
	
	private void SeriesLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (radarChart == null)
			return;
		
		ComboBox cbSeries = sender as ComboBox;
		foreach (ChartSeries series in radarChart.Series)
		{
			if (series is RadarSeries)
			{
				RadarSeries radarSeries = series as RadarSeries;
				// Index 0 maps to YValue here, unlike the outer and inner combo boxes, where index
				// 0 maps to Inside.
				if (cbSeries.SelectedIndex == 0)
					radarSeries.LabelType = LabelType.YValue;
				if (cbSeries.SelectedIndex == 1)
					radarSeries.LabelType = LabelType.Outside;
				if (cbSeries.SelectedIndex == 2)
					radarSeries.LabelType = LabelType.InnerOutward;
				if (cbSeries.SelectedIndex == 3)
					radarSeries.LabelType = LabelType.OuterOutward;
			}
		}
	}
	
	private void OuterSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
	{
		if (radarChart == null)
			return;
		
		Slider slider = sender as Slider;
		// The slider value is passed to the chart unchanged, so the slider's range sets the
		// allowed offsets.
		radarChart.OuterLabelOffset = slider.Value;
	}
	
	private void InnerSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
	{
		if (radarChart == null)
			return;
		
		Slider slider = sender as Slider;
		radarChart.InnerLabelOffset = slider.Value;
	}
	
	private void SeriesLabelSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
	{
		if (radarChart == null)
			return;
		
		Slider slider = sender as Slider;
		// Every radar series gets the same offset, so both series' labels move together.
		foreach (ChartSeries series in radarChart.Series)
		{
			if (series is RadarSeries)
				(series as RadarSeries).LabelOffset = slider.Value;
		}
	}
	
	/// <summary>
	/// These initializers run before the constructor body, so the constructor can index the lists.
	/// </summary>
	private List<Brush> brushes = Utilities.GetGradientFills();
	private List<Brush> strokes = Utilities.GetGradientStrokes();
	private List<Brush> brushesTrans = Utilities.GetGradientFills(false, 200);
}
}
