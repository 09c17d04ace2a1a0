/*
 * Demonstrates cylinder, deflated and inflated bar styles on sales data, with the bars either
 * vertical or horizontal. Both the orientation checkbox and the bar type combo box route to
 * SetVertSettings or SetHorSettings. These pick a single series or three series from the combo
 * index, rebuild the series from scratch, set the axes to match the orientation and redraw. Bar
 * values come from properties of the SalesList items, named by data paths; bar positions come from
 * the shared data list and month labels from the Month path. Colours come from two brush lists
 * built once per control.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

using MindFusion.Charting.Wpf;

namespace Demo
{
    /// <summary>
    /// Interaction logic for BarTypes.xaml
    /// </summary>
    public partial class BarTypes : UserControl
    {
        /// <summary>
        /// Bound as the chart's data source; the series read their bar values from its items
        /// through the Profit, Turnover and Margin paths.
        /// </summary>
        SalesList sales;
        List<double> data;
        /// <summary>
        /// Built once per control; every series picks its fill and stroke from these two lists by
        /// index.
        /// </summary>
        List<Brush> brushes = Utilities.GetGradientFills();
        List<Brush> strokes = Utilities.GetGradientStrokes();

        public BarTypes()
        {
            InitializeComponent();

            _barChart.Title = "";

            sales = new SalesList();
            _barChart.DataSource = sales;

            // Bar positions 1 to 6 along the category axis, shared by every series in both
            // orientations.
            data = new List<double>() { 1, 2, 3, 4, 5, 6 };

            AddSingleVertSeries(BarType.Cylinder);
            SetVertAxesSettings();
        }

        private void cbHorizontal_Checked(object sender, RoutedEventArgs e)
        {
            SetHorSettings();
        }

        private void cbHorizontal_Unchecked(object sender, RoutedEventArgs e)
        {
            SetVertSettings();
        }

        private void cbLineType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns early while the checkbox does not exist yet, which covers a selection change
            // raised during InitializeComponent.
            if (cbHorizontal == null)
                return;

            // A null IsChecked counts as unchecked and gives vertical bars.
            if (cbHorizontal.IsChecked.HasValue && (bool)cbHorizontal.IsChecked)
                SetHorSettings();
            else
                SetVertSettings();
        }

        private void SetVertSettings()
        {
            // Index 0 shows Profit alone; indexes 1 to 3 show Profit, Turnover and Margin side by
            // side, each index with a different bar shape. Any other index leaves the current
            // series unchanged but still redraws.
            switch (cbBarType.SelectedIndex)
            {
                case 0:
                    AddSingleVertSeries(BarType.Cylinder);
                    SetVertAxesSettings();
                    break;
                case 1:
                    AddMultipleVertSeries(BarType.Cylinder);
                    SetVertAxesSettings();
                    break;
                case 2:
                    AddMultipleVertSeries(BarType.Deflated);
                    SetVertAxesSettings();
                    break;
                case 3:
                    AddMultipleVertSeries(BarType.Inflated);
                    SetVertAxesSettings();
                    break;
            }

            _barChart.UpdateChart();
        }

        private void SetHorSettings()
        {
            // Uses the same index mapping as SetVertSettings, with the horizontal variant of each
            // bar type.
            switch (cbBarType.SelectedIndex)
            {
                case 0:
                    AddSingleHorSeries(BarType.HorizontalCylinder);
                    SetHorAxesSettings();
                    break;
                case 1:
                    AddMultipleHorSeries(BarType.HorizontalCylinder);
                    SetHorAxesSettings();
                    break;
                case 2:
                    AddMultipleHorSeries(BarType.HorizontalDeflated);
                    SetHorAxesSettings();
                    break;
                case 3:
                    AddMultipleHorSeries(BarType.HorizontalInflated);
                    SetHorAxesSettings();
                    break;
            }

            _barChart.UpdateChart();
        }

        /// <summary>
        /// Clearing first means each call replaces the chart's series instead of adding to them.
        /// </summary>
        private void AddSingleVertSeries(BarType barType)
        {
            _barChart.Series.Clear();

            BarSeries series1 = new BarSeries();
            series1.BarType = barType;
            series1.XData = data;
            series1.Title = "Profit";
            series1.YDataPath = "Profit";
            // Profit always takes the last brush, so it keeps the same colour whether it is shown
            // alone or with the other two series.
            series1.Fills.Add(brushes[brushes.Count - 1]);
            series1.Strokes.Add(strokes[brushes.Count - 1]);

            _barChart.Series.Add(series1);
        }

        private void AddSingleHorSeries(BarType barType)
        {
            _barChart.Series.Clear();

            BarSeries series1 = new BarSeries();
            series1.BarType = barType;
            // In the horizontal layout, positions go to YData and the Profit values are read into
            // X through XDataPath.
            series1.YData = data;
            series1.Title = "Profit";
            series1.XDataPath = "Profit";
            series1.Fills.Add(brushes[brushes.Count - 1]);
            series1.Strokes.Add(strokes[brushes.Count - 1]);

            _barChart.Series.Add(series1);
        }

        private void AddMultipleVertSeries(BarType barType)
        {
            _barChart.Series.Clear();

            BarSeries series1 = new BarSeries();
            series1.BarType = barType;
            series1.XData = data;
            series1.Title = "Profit";
            series1.YDataPath = "Profit";
            series1.Fills.Add(brushes[brushes.Count - 1]);
            series1.Strokes.Add(strokes[brushes.Count - 1]);

            BarSeries series2 = new BarSeries();
            series2.XData = data;
            series2.BarType = barType;
            series2.Title = "Turnover";
            series2.YDataPath = "Turnover";
            // Turnover takes the second-to-last brush and Margin takes a fixed index of 3, so the
            // three series are told apart by colour.
            series2.Fills.Add(brushes[brushes.Count - 2]);
            series2.Strokes.Add(strokes[brushes.Count - 2]);

            BarSeries series3 = new BarSeries();
            series3.BarType = barType;
            series3.XData = data;
            series3.Title = "Margin";
            series3.YDataPath = "Margin";
            series3.Fills.Add(brushes[3]);
            series3.Strokes.Add(strokes[3]);

            _barChart.Series.Add(series1);
            _barChart.Series.Add(series2);
            _barChart.Series.Add(series3);
        }

        /// <summary>
        /// Mirrors AddMultipleVertSeries, with the value and position roles swapped between X and
        /// Y.
        /// </summary>
        private void AddMultipleHorSeries(BarType barType)
        {
            _barChart.Series.Clear();
 
            BarSeries series1 = new BarSeries();
            series1.BarType = barType;
            series1.YData = data;
            series1.Title = "Profit";
            series1.XDataPath = "Profit";
            series1.Fills.Add(brushes[brushes.Count - 1]);
            series1.Strokes.Add(strokes[brushes.Count - 1]);
            BarSeries series2 = new BarSeries();
            series2.BarType = barType;
            series2.Title = "Turnover";
            series2.XDataPath = "Turnover";
            series2.YData = data;
            series2.Fills.Add(brushes[brushes.Count - 2]);
            series2.Strokes.Add(strokes[brushes.Count - 2]);
            BarSeries series3 = new BarSeries();
            series3.BarType = barType;
            series3.Title = "Margin";
            series3.YData = data;
            series3.XDataPath = "Margin";
            series3.Fills.Add(brushes[3]);
            series3.Strokes.Add(strokes[3]);

            _barChart.Series.Add(series1);
            _barChart.Series.Add(series2);
            _barChart.Series.Add(series3);
        }

        /// <summary>
        /// Each axis setter writes the interval, title and label type on both axes, so switching
        /// orientation overwrites all three values left by the other setter. The value axis ticks
        /// every 50 sales units, and the category axis ticks every 1, which gives one tick per
        /// month.
        /// </summary>
        private void SetHorAxesSettings()
        {
            _barChart.XAxisSettings.Interval = 50;
            _barChart.XAxisSettings.Title = "Sales";
            _barChart.XAxisSettings.LabelType = LabelType.Data;
            _barChart.YAxisSettings.LabelType = LabelType.Path;
            _barChart.YAxisSettings.Interval = 1;
            _barChart.YAxisSettings.Title = "Month";
            // Labels come from the Month property of each data item, which is why the label type
            // on this axis is Path rather than Data.
            _barChart.YLabelPath = "Month";
        }

        private void SetVertAxesSettings()
        {
            _barChart.YAxisSettings.Interval = 50;
            _barChart.YAxisSettings.Title = "Sales";
            _barChart.YAxisSettings.LabelType = LabelType.Data;
            _barChart.XAxisSettings.LabelType = LabelType.Path;
            _barChart.XAxisSettings.Interval = 1;
            _barChart.XAxisSettings.Title = "Month";
            // Month labels go on the X axis here, mirroring the horizontal layout.
            _barChart.XLabelPath = "Month";
        }
    }
}
