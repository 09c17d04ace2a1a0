/*
 * Sets up a bar chart of eight values, some negative, in the window constructor, with one fill
 * colour per bar and a side legend whose city labels reuse those same brushes. Two checkbox
 * handlers switch axis dragging on and off.
 */
using MindFusion.Charting.Wpf;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MixedDataBarChart
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            // This must run first, because barChart1 and its first series are built from the
            // markup and do not exist before this call.
            this.InitializeComponent();


            barChart1.YAxisSettings.Title = "";
            barChart1.YAxisSettings.LabelFormat = "f0";
            barChart1.YAxisSettings.Interval = 20;
            barChart1.YAxisSettings.Tick = 5;

            barChart1.XAxisSettings.Title = "";
            barChart1.XAxisSettings.LabelType = LabelType.IndexBased;


            // The as cast gives null if the first series is not a BarSeries, and the next line
            // would then throw.
            BarSeries	bs = barChart1.Series[0] as BarSeries;
            // YData and XData pair by index, so the value 14 sits at x = 1, and so on for all
            // eight bars.
            bs.YData = new double[]{ 14, 35, 68, 92, -12, -7, -25, 32};
            bs.XData = new double[]{ 1, 2, 3, 4, 5, 6, 7, 8};
            bs.Fills.Clear();
 
			bs.Fills.Add ( new SolidColorBrush( System.Windows.Media.Color.FromRgb(0xE6, 0xFF, 0x66 )) );
			bs.Fills.Add ( new SolidColorBrush( System.Windows.Media.Color.FromRgb(0xFF, 0xCC, 0x66 )) );
			bs.Fills.Add ( new SolidColorBrush( System.Windows.Media.Color.FromRgb(0xEB, 0x9C, 0x00 ))  );
			bs.Fills.Add ( new SolidColorBrush( System.Windows.Media.Color.FromRgb(0xFF, 0x7F, 0x66 )) );
			bs.Fills.Add ( new SolidColorBrush( System.Windows.Media.Color.FromRgb(0xCC, 0x66, 0xFF )) );
			bs.Fills.Add ( new SolidColorBrush( System.Windows.Media.Color.FromRgb(0xFF, 0x66, 0xE6 )) );
			bs.Fills.Add ( new SolidColorBrush( System.Windows.Media.Color.FromRgb(0x66, 0xFF, 0x7F )) );
			bs.Fills.Add ( new SolidColorBrush( System.Windows.Media.Color.FromRgb(0x7F, 0x66, 0xFF )) );
			

            SeriesLegend sl = new SeriesLegend();

			sl.LabelsSource = new string[]{"Hong Kong", "Jakarta", "Auckland", "Berlin", "Boston", "Prague", "Sao Paolo", "Seattle"};
			// The legend uses the bar series' own Fills collection, so each label takes the colour
			// at its position.
			sl.BrushesSource = bs.Fills;
			
			LayoutPanel.SetDock(sl, Dock.Right);
            barChart1.Legends.Add(sl);

            barChart1.GridStrokes.Clear();
            barChart1.GridStrokes.Add(Brushes.Gray);
            barChart1.GridFills.Clear();
            barChart1.PlotAreaStroke = null;
        }

        /// <summary>
        /// Dragging stays enabled only while the checkbox is checked; unchecking it sets Behavior
        /// back to None.
        /// </summary>
        private void cbAllowDrag_Checked(object sender, RoutedEventArgs e)
        {
            barChart1.Behavior = Behavior.DragAxes;
        }

        private void cbAllowDrag_Unchecked(object sender, RoutedEventArgs e)
        {
            barChart1.Behavior = Behavior.None;
        }
    }
}
