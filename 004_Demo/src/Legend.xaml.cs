/*
 * Shows a 3D pie chart of eight sales values with a single series legend, and lets four combo
 * boxes restyle that legend at runtime. The constructor builds the legend and the pie series, then
 * sets each combo's SelectedIndex, which raises the matching SelectionChanged handler whenever the
 * index actually changes. Every handler reaches the legend as pieChart.Legends[0]. This relies on
 * the constructor adding the legend before any selection is made, and on no other legend being
 * inserted ahead of it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Effects;
using MindFusion.Charting;
using MindFusion.Charting.Wpf;

namespace Demo
{
	public partial class Legend : UserControl
	{
		/// <summary>
		/// One shadow instance, created with the control and handed to the legend built in
		/// GetSeriesLegend.
		/// </summary>
		DropShadowEffect effect = new DropShadowEffect() { Opacity = 0.7, ShadowDepth = 3 };

		public Legend()
		{
			InitializeComponent();
			
			pieChart.Title = "Sales in Our Major Stores";
			// Eight values; the legend's eight labels and the eight DetachedPiecesList entries
			// pair with them by position.
			List<double> yData = new List<double> { 100, 60, 90.5, 73.33, 12.8, 24.56, 13.09, 56.19 };
			// Only the third DetachedPiecesList entry is nonzero, so the 90.5 slice is pulled out
			// of the pie by 50 while the other seven stay in place.
			PieSeries pieSeries = new PieSeries()
			{
				Fills = Utilities.GetGradientFills(),
				Strokes = Utilities.GetGradientStrokes(),
				Data = yData,
				PieType = PieType.Pie3D,
				OuterLabelType = LabelType.Value,
				DetachedPiecesList = new double[] { 0, 0, 50, 0, 0, 0, 0, 0 },
				OuterLabelOffset = 0,
				StartAngle = 0
			};

			//SeriesLegend
			pieChart.Legends.Add(GetSeriesLegend(Utilities.GetGradientFills()));

			// Clearing before adding leaves the pie series as the only series on the chart.
			pieChart.Series.Clear();
			pieChart.Series.Add(pieSeries);

			// These run after the legend exists, because each assignment can raise a handler that
			// reads Legends[0]. Border index 2 gives a border of width 2 with corner radius 5.
			// Dock index 0 docks the legend on the left and disables the horizontal alignment
			// combo.
			verticalAlignment.SelectedIndex = 0;
			horizontalAlignment.SelectedIndex = 0;
			border.SelectedIndex = 2;
			dockAlignment.SelectedIndex = 0;
		}

		//Legend for a PieSeries
		private SeriesLegend GetSeriesLegend(List<Brush> brushList)
		{
			// Labels pair with brushList entries by index, the same way the pie's slices pair with
			// the Fills built by the same helper.
			SeriesLegend legend = new SeriesLegend()
			{
				BrushesSource = brushList,
				BorderBrush = Brushes.Silver,
				Background = new SolidColorBrush(Color.FromRgb(240, 240, 240)),
				LabelsSource = new List<String>() { "Vienna", "Sofia", "Buenos Aires", "Berlin", "Beijing", "Ottawa", "San Francisco", "Cairo" },
				Effect = effect,
				SnapsToDevicePixels = true,
			};
			return legend;
		}

		//ChangeVerticalAlignment
		private void verticalAlignment_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// SelectionChanged may fire while InitializeComponent is still loading the XAML,
			// before the pieChart field is assigned; this check skips those calls.
			if (pieChart != null)
			{
				SeriesLegend legend = pieChart.Legends[0] as SeriesLegend;
				// Indexes 0 to 3 map to Top, Center, Bottom and Stretch; any other index leaves
				// the alignment unchanged.
				switch (verticalAlignment.SelectedIndex)
				{
					case 0:
						legend.VerticalAlignment = System.Windows.VerticalAlignment.Top; //top
						break;
					case 1:
						legend.VerticalAlignment = System.Windows.VerticalAlignment.Center; //middle
						break;
					case 2:
						legend.VerticalAlignment = System.Windows.VerticalAlignment.Bottom; //bottom
						break;
					case 3:
						legend.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;	//stretch
						break;
				}
			}
		}

		//ChangeHorizontalAlignment
		private void horizontalAlignment_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (pieChart != null)
			{
				SeriesLegend legend = pieChart.Legends[0] as SeriesLegend;
				// Indexes 0 to 3 map to Left, Center, Right and Stretch; any other index changes
				// nothing.
				switch (horizontalAlignment.SelectedIndex)
				{
					case 0:
						legend.HorizontalAlignment = System.Windows.HorizontalAlignment.Left; //left
						break;
					case 1:
						legend.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;	//center
						break;
					case 2:
						legend.HorizontalAlignment = System.Windows.HorizontalAlignment.Right; //right
						break;
					case 3:
						legend.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;	//Stretch
						break;
				}
			}
		}

		//ChangeBorder
		private void border_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (pieChart != null)
			{
				SeriesLegend legend = pieChart.Legends[0] as SeriesLegend;
				// Index 0 removes the border, 1 draws a square border of width 2, and 2 keeps
				// width 2 but rounds the corners by 5; other indexes change nothing.
				switch (border.SelectedIndex)
				{
					case 0:
						legend.BorderThickness = new Thickness(0);
						legend.CornerRadius = new CornerRadius(0);
						break;
					case 1:
						legend.BorderThickness = new Thickness(2);
						legend.CornerRadius = new CornerRadius(0);
						break;
					case 2:
						legend.BorderThickness = new Thickness(2);
						legend.CornerRadius = new CornerRadius(5);
						break;
				}
			}
		}

		//ChangeDockAlignment
		private void dockAlignment_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Dock is set as a LayoutPanel attached property on the legend itself, so the chart's
			// layout panel places the legend along the chosen edge.
			SeriesLegend legend = pieChart.Legends[0] as SeriesLegend;
			switch (dockAlignment.SelectedIndex)
			{
				// Left and right docking enable only the vertical alignment combo, and top and
				// bottom enable only the horizontal one. This leaves active just the alignment
				// that runs along the docked edge.
				case 0: //left
					LayoutPanel.SetDock(legend, Dock.Left);
					horizontalAlignment.IsEnabled = false;
					verticalAlignment.IsEnabled = true;
					break;
				case 1: //top
					LayoutPanel.SetDock(legend, Dock.Top);
					horizontalAlignment.IsEnabled = true;
					verticalAlignment.IsEnabled = false;
					break;
				case 2: //right
					LayoutPanel.SetDock(legend, Dock.Right);
					horizontalAlignment.IsEnabled = false;
					verticalAlignment.IsEnabled = true;
					break;
				case 3: //bottom
					LayoutPanel.SetDock(legend, Dock.Bottom);
					horizontalAlignment.IsEnabled = true;
					verticalAlignment.IsEnabled = false;
					break;
			}
		}
	}		
}
