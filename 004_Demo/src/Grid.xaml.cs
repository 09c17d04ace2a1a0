/*
 * Sets up a line chart demo with one red series of eleven points on 0–100 axes and two translucent
 * grey grid fills. It then lets the user change each axis interval with two sliders and the grid
 * direction with a combo box. The constructor configures the chart first. Only then does it set
 * the combo box index and the slider values, which raises the handlers when those values change,
 * so the chart opens with a vertical grid and intervals of 20. The handlers write straight into
 * lineChart's settings, so the chart reflects each change as it happens.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using MindFusion.Charting.Wpf;

namespace Demo
{
    /// <summary>
    /// Interaction logic for Grid.xaml
    /// </summary>
    public partial class Grid : UserControl
    {
        public Grid()
        {
            this.InitializeComponent();

            this.lineChart.TitleVisibility = Visibility.Collapsed;

            // Both axes span 0 to 100 with a step of 20, so each axis shows six labels: 0, 20, 40,
            // 60, 80 and 100.
            this.lineChart.XAxisSettings.LabelType = LabelType.AutoValue;
            this.lineChart.XAxisSettings.Title = "";
            this.lineChart.XAxisSettings.LabelOffset = 20;
            this.lineChart.XAxisSettings.MinValue = 0;
            this.lineChart.XAxisSettings.MaxValue = 100;
            this.lineChart.XAxisSettings.Interval = 20;

            this.lineChart.YAxisSettings.LabelType = LabelType.AutoValue;
            this.lineChart.YAxisSettings.Title = "";
            this.lineChart.YAxisSettings.LabelOffset = 20;
            this.lineChart.YAxisSettings.MinValue = 0;
            this.lineChart.YAxisSettings.MaxValue = 100;
            this.lineChart.YAxisSettings.Interval = 20;


            // Points pair up index by index with XData, and X steps by 10 across the full axis
            // range; for example, the fifth point is (40, 13).
            LineSeries series = new LineSeries();
            series.YData = new List<double>(new double[] { 82, 60, 91, 73, 13, 62, 33, 38, 47, 59, 22 });
            series.XData = new List<double>(new double[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 });
            series.Strokes.Add(Brushes.Red);
            series.StrokeThickness = 2;
            series.ScatterFills.Add(Brushes.Pink);
            series.ScatterStrokes.Add(Brushes.Red);
            // Each point gets a 20-unit ellipse marker, filled pink and outlined red.
            series.ScatterType = MindFusion.Charting.Wpf.ScatterType.Ellipse;
            series.ScatterSize = 20;
            // Clearing first leaves exactly one series on the chart, whatever the chart held
            // before.
            this.lineChart.Series.Clear();
            this.lineChart.Series.Add(series);

            // Both brushes have alpha 150 of 255, so the grid bands stay partly see-through.
            this.lineChart.GridFills.Clear();
            this.lineChart.GridFills.Add(new SolidColorBrush(Color.FromArgb(150, 200, 200, 200)));
            this.lineChart.GridFills.Add(new SolidColorBrush(Color.FromArgb(150, 230, 230, 230)));

            // Index 1 maps to GridType.Vertical in gridType_SelectionChanged.
            this.gridType.SelectedIndex = 1;

            // The sliders start from the axis intervals so that their first ValueChanged keeps the
            // chart at 20.
            this.intervalSliderY.Value = this.lineChart.YAxisSettings.Interval;
            this.intervalSliderX.Value = this.lineChart.XAxisSettings.Interval;
        }

        /// <summary>
        /// Shared by both sliders, which are told apart by Name; any sender not named
        /// intervalSliderY updates the X axis. The null check covers events raised before lineChart
        /// is assigned, which can happen while InitializeComponent is still building the control.
        /// </summary>
        private void intervalSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.lineChart != null)
            {
                if ((sender as Slider).Name == "intervalSliderY")
                {
                    this.lineChart.YAxisSettings.Interval = intervalSliderY.Value;
                }
                else
                {
                    this.lineChart.XAxisSettings.Interval = intervalSliderX.Value;
                }
            }
            
        }

        /// <summary>
        /// Indexes 0, 1 and 2 map to None, Vertical and Both. Any other index, including -1 when
        /// nothing is selected, leaves GridType unchanged.
        /// </summary>
        private void gridType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (gridType.SelectedIndex == 0)
            {
                this.lineChart.GridType = GridType.None;
            }
            if (gridType.SelectedIndex == 1)
            {
                this.lineChart.GridType = GridType.Vertical;
            }
            if (gridType.SelectedIndex == 2)
            {
                this.lineChart.GridType = GridType.Both;
            }
        }
    }
}
