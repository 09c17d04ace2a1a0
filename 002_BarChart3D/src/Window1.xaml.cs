/*
 * Shows a MindFusion 3D bar chart of randomly generated series and redraws it whenever the user
 * changes a control. Three parallel lists hold each series' four bar values, its four category
 * positions and its BarSeries object, and AddSeries and RemoveSeries keep them in step. Every
 * handler leads to Update. Update maps the lists onto the series, sets axis orientation and bar
 * shape from the combo box, and copies slider values into the chart inside one BeginInit/EndInit
 * batch.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using MindFusion.Charting.Wpf;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;

namespace BarChart3D
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>

	public partial class Window1 : Window
	{
		/// <summary>
		/// Per-series bar heights; entry i pairs with positionList[i] and seriesList[i], so the
		/// three lists must always change together.
		/// </summary>
		private List<List<double>> dataList;
		private List<List<double>> positionList;
		private List<BarSeries> seriesList;
        /// <summary>
        /// Palette indexed by series count at creation, so a series keeps its brush even when other
        /// series are later removed.
        /// </summary>
        private List<Brush> brushesList;
		private Random r = new Random();

		/// <summary>
		/// False while the constructor runs, so control events raised during InitializeComponent or
		/// the first AddSeries return from Update early.
		/// </summary>
		private bool unlock = false;
        
		public Window1()
		{
			InitializeComponent();
            this.Background = new LinearGradientBrush(Colors.SteelBlue, Colors.White, 0);
            barChart3D.Series.Clear();
            brushesList = new List<Brush>();
            // Alpha 200 of 255 makes every bar partly see-through.
            byte alphaValue = 200;
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alphaValue, 
                Brushes.DodgerBlue.Color.R, Brushes.DodgerBlue.Color.G, Brushes.DodgerBlue.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alphaValue,
                Brushes.Brown.Color.R, Brushes.Brown.Color.G, Brushes.Brown.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alphaValue,
                Brushes.Orange.Color.R, Brushes.Orange.Color.G, Brushes.Orange.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alphaValue,
                Brushes.Yellow.Color.R, Brushes.Yellow.Color.G, Brushes.Yellow.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alphaValue,
                Brushes.Green.Color.R, Brushes.Green.Color.G, Brushes.Green.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alphaValue,
                Brushes.Azure.Color.R, Brushes.Azure.Color.G, Brushes.Azure.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(alphaValue,
				Brushes.LightSteelBlue.Color.R, Brushes.LightSteelBlue.Color.G, Brushes.LightSteelBlue.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(alphaValue,
				Brushes.SteelBlue.Color.R, Brushes.SteelBlue.Color.G, Brushes.SteelBlue.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(alphaValue,
				Brushes.DarkBlue.Color.R, Brushes.DarkBlue.Color.G, Brushes.DarkBlue.Color.B)));
			brushesList.Add(new SolidColorBrush(Color.FromArgb(alphaValue,
				Brushes.DarkViolet.Color.R, Brushes.DarkViolet.Color.G, Brushes.DarkViolet.Color.B)));
			dataList = new List<List<double>>();
			positionList = new List<List<double>>();
			seriesList = new List<BarSeries>();

			// Adds the first series while unlock is still false, so its Update call does nothing
			// yet.
			AddSeries();

			unlock = true;

			// When this changes the selection, SelectionChanged fires and its handler runs the
			// first real Update.
			barType3D.SelectedIndex = 0;
		}

        private void AddSeries()
		{
            // Four random heights in 5..99: Next(95) returns 0..94, plus 5.
            dataList.Add(new List<double>(new double[] { r.Next(95) + 5, r.Next(95) + 5, r.Next(95) + 5, r.Next(95) + 5 }));
			positionList.Add(new List<double>(new double[] { 1, 2, 3, 4 }));
            
            // Wraps around the palette: with 10 brushes the eleventh series (Count 10) gets brush
            // 0 again.
            int pos = seriesList.Count % brushesList.Count;
			BarSeries series = new BarSeries();
            series.Fills.Add(brushesList[pos]);
			series.BarWidth = barWidthValue.Value;
            seriesList.Add(series);
            
			Update();
		}

		private void RemoveSeries()
		{
			if (dataList.Count > 0)
			{
				// Drops the newest series from all three lists at the same index; once none are
				// left, nothing happens.
				int last = positionList.Count - 1;
                dataList.Remove(dataList[last]);
                positionList.Remove(positionList[last]);
                seriesList.Remove(seriesList[last]);
				Update();
			}
		}

		private void Update()
		{
			if (unlock == false)
				return;
            barChart3D.BeginInit();

			// Combo indexes 0-2 (Cone, Rectangle, Square) draw vertical bars with positions on X
			// at step 1 and values on Y at step 20. The other shapes swap both the data and the
			// steps so the bars lie horizontally.
			if (barType3D.SelectedIndex == 0 || barType3D.SelectedIndex == 1 || barType3D.SelectedIndex == 2)
			{
				barChart3D.XAxisSettings.Interval = 1;
				barChart3D.YAxisSettings.Interval = 20;
				for (int i = 0; i < seriesList.Count; i++)
				{
                    seriesList[i].XData = positionList[i];
                    seriesList[i].YData = dataList[i];
				}
			}
			else
			{
				barChart3D.XAxisSettings.Interval = 20;
				barChart3D.YAxisSettings.Interval = 1;
				for (int i = 0; i < seriesList.Count; i++)
				{
                    seriesList[i].XData = dataList[i];
                    seriesList[i].YData = positionList[i];
				}
			}

			// Clearing and re-adding from seriesList makes removed series disappear and keeps the
			// chart order equal to the list order.
			barChart3D.Series.Clear();
			for(int i = 0; i < seriesList.Count; i++)
			{
				// This reads the bar type stored by the previous Update, because the new type from
				// the combo box is assigned only below.
				if (barChart3D.BarType3D == BarType3D.Cone
						|| barChart3D.BarType3D == BarType3D.Cylinder)
				{
					seriesList[i].BarWidth = barWidthValue.Value;
				}
				barChart3D.Series.Add(seriesList[i]);
            }
			if (barType3D.SelectedIndex == 0)
			{
				barChart3D.BarType3D = BarType3D.Cone;
			}
			if (barType3D.SelectedIndex == 1)
			{
				barChart3D.BarType3D = BarType3D.Rectangle;
			}
			if (barType3D.SelectedIndex == 2)
			{
				barChart3D.BarType3D = BarType3D.Square;
			}
			if (barType3D.SelectedIndex == 3)
			{
				barChart3D.BarType3D = BarType3D.Cylinder;
			}
			if (barType3D.SelectedIndex == 4)
			{
				barChart3D.BarType3D = BarType3D.RoundCorner;
			}
			if (barType3D.SelectedIndex == 5)
			{
				barChart3D.BarType3D = BarType3D.Cube;
			}
			barChart3D.SeriesWidth = seriesWidthValue.Value;
			barChart3D.ModelWidth = modelWidthValue.Value;
			barChart3D.ModelHeight = modelHeightValue.Value;
			barChart3D.ModelDepth = modelDepthValue.Value;
			barChart3D.CornerRadius3D = cornerRadius3DValue.Value;
			// A selection outside 0-3, such as -1 with nothing chosen, keeps the chart's current
			// corner type.
			if (roundCornerType.SelectedIndex == 0)
			{
				barChart3D.RoundCornerType = RoundCornerType.All;
			}
			else if (roundCornerType.SelectedIndex == 1)
			{
				barChart3D.RoundCornerType = RoundCornerType.SizeInX;
			}
			else if (roundCornerType.SelectedIndex == 2)
			{
				barChart3D.RoundCornerType = RoundCornerType.SizeInY;
			}
			else if (roundCornerType.SelectedIndex == 3)
			{
				barChart3D.RoundCornerType = RoundCornerType.Edge;
			}
			// Closes the batch opened by BeginInit above, which holds every chart change made in
			// between.
			barChart3D.EndInit();
			
		}

		private void barValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			for (int i = 0; i < dataList.Count; i++)
			{
				if (barChart3D.BarType3D == BarType3D.Cone
						|| barChart3D.BarType3D == BarType3D.Rectangle
						|| barChart3D.BarType3D == BarType3D.Square)
				{
					// Sets the chosen bar (index 0..3 from barSelection) to the slider value in
					// every series, so all series share that bar's height.
					dataList[i][barSelection.SelectedIndex] = barValue.Value;
				}
				else
				{
					dataList[i][barSelection.SelectedIndex] = barValue.Value;
				}
			}
			Update();
		}

		private void barType3D_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			Update();
		}


		private void barSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			
		}

		/// <summary>
		/// Adds a series; Button_Click_1 below removes the newest one.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			AddSeries();
		}

		private void Button_Click_1(object sender, RoutedEventArgs e)
		{
			RemoveSeries();
		}

		/// <summary>
		/// Each slider and combo box handler below only redraws, because Update reads every control
		/// value itself.
		/// </summary>
		private void seriesWidthValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			Update();
		}

		private void barWidthValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			Update();
		}
		private void modelWidthValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			Update();
		}
		private void modelHeightValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			Update();
		}
		private void modelDepthValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			Update();
		}
		private void cornerRadius3DValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			Update();
		}
		private void cornerRadiusType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			Update();
		}
		
	}
}
