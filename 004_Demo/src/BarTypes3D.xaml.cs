/*
 * Drives a 3D bar chart demo. The constructor sets the chart's view, binds the chart to a
 * SalesList and builds one vertical cylinder series. The checkbox and combo box handlers rebuild
 * the series and axes for the current orientation and bar shape, and each rebuild is wrapped in
 * BeginInit/EndInit on barChart3D1. Vertical layouts take bar positions from the shared data list
 * and bar values from the SalesList property named by YDataPath; horizontal layouts swap the X and
 * Y roles. The sliders write the corner radius and model size straight onto the chart, but every
 * rebuild resets width, height and depth to 45, 30 and 7.5.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

using MindFusion.Charting.Wpf;

namespace Demo
{
    public partial class BarTypes3D : UserControl
    {
        /// <summary>
        /// Bound as the chart's DataSource; series read the Turnover, Profit and Margin values from
        /// it, and axis labels read Month, by property path.
        /// </summary>
        SalesList sales;
        /// <summary>
        /// Category positions 1 to 6. The same list instance is assigned to every series as its
        /// XData (vertical) or YData (horizontal).
        /// </summary>
        List<double> data;
        /// <summary>
        /// Indexed as Count - 1, Count - 2 and 3, so the list needs at least four entries for the
        /// multi-series layouts.
        /// </summary>
        List<Brush> brushes = Utilities.GetGradientFills();
        /// <summary>
        /// Indexed with brushes.Count rather than its own Count, so it must hold at least as many
        /// entries as brushes.
        /// </summary>
        List<Brush> strokes = Utilities.GetGradientStrokes();

        public BarTypes3D()
        {
            InitializeComponent();

            // BeginInit/EndInit batch the property and series changes below into one update.
            barChart3D1.BeginInit();
            barChart3D1.TitleVisibility = Visibility.Collapsed;
            barChart3D1.RotationAngle = 30;
            barChart3D1.RotationAxis = new System.Windows.Media.Media3D.Vector3D(-0.5, 0.88, 0.12);
            barChart3D1.Scale = 78;
            barChart3D1.YAxisSettings.TitleOffset = 4;
            barChart3D1.XAxisSettings.TitleOffset = 3;
            barChart3D1.XOffset = 3.5;
            

            sales = new SalesList();
            barChart3D1.DataSource = sales;

            // Each series uses these values as its bar positions, so a series has one bar per
            // entry.
            data = new List<double> { 1, 2, 3, 4, 5, 6 };

            // Builds the same layout as the SetVertSettings index 0 case.
            AddSingleVertSeries(BarType3D.TypeCylinder);
            SetVertAxesSettings();

            barChart3D1.EndInit();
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
            // SelectionChanged can fire while InitializeComponent is still running, before the
            // cbHorizontal field has been assigned.
            if (cbHorizontal == null)
                return;

            // IsChecked is a nullable bool, so an indeterminate (null) state falls through to the
            // vertical layout.
            if (cbHorizontal.IsChecked == true)
            {
                SetHorSettings();
            } else
            {
                SetVertSettings();
            }
        }

        private void SetVertSettings()
        {
            barChart3D1.BeginInit();
            // The combo box index picks the layout: 0 gives one cylinder series, and 1 to 3 give
            // three series as cylinders, rectangular prisms or ellipsoids. Any other index, such
            // as -1 when nothing is selected, matches no case and leaves the series as they are.
            switch (cbBarType.SelectedIndex)
            {
                case 0:
                    AddSingleVertSeries(BarType3D.TypeCylinder);
                    SetVertAxesSettings();
                    break;
                case 1:
                    AddMultipleVertSeries(BarType3D.TypeCylinder);
                    SetVertAxesSettings();
                    break;
                case 2:
                    AddMultipleVertSeries(BarType3D.TypeRectPrism);
                    SetVertAxesSettings();
                    break;
                case 3:
                    AddMultipleVertSeries(BarType3D.TypeEllipsoid);
                    SetVertAxesSettings();
                    break;
            }
            barChart3D1.EndInit();
        }

        private void SetHorSettings()
        {
            barChart3D1.BeginInit();
            // Same index mapping as SetVertSettings, but it uses the horizontal bar types and
            // swaps the data and label axes.
            switch (cbBarType.SelectedIndex)
            {
                case 0:
                    AddSingleHorSeries(BarType3D.TypeCylinderHor);
                    SetHorAxesSettings();
                    break;
                case 1:
                    AddMultipleHorSeries(BarType3D.TypeCylinderHor);
                    SetHorAxesSettings();
                    break;
                case 2:
                    AddMultipleHorSeries(BarType3D.TypeRectPrismHor);
                    SetHorAxesSettings();
                    break;
                case 3:
                    AddMultipleHorSeries(BarType3D.TypeEllipsoidHor);
                    SetHorAxesSettings();
                    break;
            }
            barChart3D1.EndInit();
        }

        private void AddSingleVertSeries(BarType3D barType)
        {
            // Clearing first means the chart holds only this one series after each rebuild.
            barChart3D1.Series.Clear();
            barChart3D1.BarType3D = barType;
            BarSeries barSeries = new BarSeries();

            // Bars sit at the data positions along X, and their heights come from each SalesList
            // item's Profit property.
            barSeries.XData = data;
            barSeries.Title = "Profit";
            barSeries.YDataPath = "Profit";

            barSeries.Fills.Add(brushes[brushes.Count - 1]);
            // The stroke index comes from brushes.Count, so this reads the stroke at the same
            // position as the fill.
            barSeries.Strokes.Add(strokes[brushes.Count - 1]);

            barChart3D1.Series.Add(barSeries);
        }

        private void AddSingleHorSeries(BarType3D barType)
        {
            barChart3D1.Series.Clear();
            barChart3D1.BarType3D = barType;
            BarSeries barSeries = new BarSeries();

            // Mirror of the vertical case: positions run along Y and Profit values extend along X.
            barSeries.YData = data;
            barSeries.Title = "Profit";
            barSeries.XDataPath = "Profit";

            barSeries.Fills.Add(brushes[brushes.Count - 1]);
            barSeries.Strokes.Add(strokes[brushes.Count - 1]);

            barChart3D1.Series.Add(barSeries);
        }

        /// <summary>
        /// Adds Turnover, Profit and Margin in that order with fills from the last, second-to-last
        /// and fourth brushes. With six brushes, for example, that is indices 5, 4 and 3. With
        /// exactly four, Profit and Margin would both get index 2 and 3, giving Profit and Margin
        /// distinct colours but index 3 twice only if Count is 5.
        /// </summary>
        private void AddMultipleVertSeries(BarType3D barType)
        {
            barChart3D1.Series.Clear();
            barChart3D1.BarType3D = barType;

            BarSeries turnoverBarSeries = new BarSeries();

            turnoverBarSeries.XData = data;
            turnoverBarSeries.Title = "Turnover";
            turnoverBarSeries.YDataPath = "Turnover";
            
            turnoverBarSeries.Fills.Add(brushes[brushes.Count - 1]);
            turnoverBarSeries.Strokes.Add(strokes[brushes.Count - 1]);

            BarSeries profitBarSeries = new BarSeries();

            profitBarSeries.XData = data;
            profitBarSeries.Title = "Profit";
            profitBarSeries.YDataPath = "Profit";
            
            profitBarSeries.Fills.Add(brushes[brushes.Count - 2]);
            profitBarSeries.Strokes.Add(strokes[brushes.Count - 2]);

            BarSeries marginBarSeries = new BarSeries();

            marginBarSeries.XData = data;
            marginBarSeries.Title = "Margin";
            marginBarSeries.YDataPath = "Margin";
            marginBarSeries.Fills.Add(brushes[3]);
            marginBarSeries.Strokes.Add(strokes[3]);

            barChart3D1.Series.Add(turnoverBarSeries);
            barChart3D1.Series.Add(profitBarSeries);
            barChart3D1.Series.Add(marginBarSeries);
        }

        /// <summary>
        /// Same three series and colours as AddMultipleVertSeries, with the value path on X and the
        /// positions on Y.
        /// </summary>
        private void AddMultipleHorSeries(BarType3D barType)
        {
            barChart3D1.Series.Clear();
            barChart3D1.BarType3D = barType;

            BarSeries turnoverBarSeries = new BarSeries();

            turnoverBarSeries.YData = data;
            turnoverBarSeries.Title = "Turnover";
            turnoverBarSeries.XDataPath = "Turnover";

            turnoverBarSeries.Fills.Add(brushes[brushes.Count - 1]);
            turnoverBarSeries.Strokes.Add(strokes[brushes.Count - 1]);

            BarSeries profitBarSeries = new BarSeries();

            profitBarSeries.Title = "Profit";
            profitBarSeries.XDataPath = "Profit";
            profitBarSeries.YData = data;

            profitBarSeries.Fills.Add(brushes[brushes.Count - 2]);
            profitBarSeries.Strokes.Add(strokes[brushes.Count - 2]);

            BarSeries marginBarSeries = new BarSeries();

            marginBarSeries.Title = "Margin";
            marginBarSeries.YData = data;

            marginBarSeries.XDataPath = "Margin";
            marginBarSeries.Fills.Add(brushes[3]);
            marginBarSeries.Strokes.Add(strokes[3]);

            barChart3D1.Series.Add(turnoverBarSeries);
            barChart3D1.Series.Add(profitBarSeries);
            barChart3D1.Series.Add(marginBarSeries);
        }

        private void SetHorAxesSettings()
        {
            // Values run along X with ticks every 50 units. Month names label the Y positions, and
            // the YLabelPath property is read from each SalesList item.
            barChart3D1.XAxisSettings.Interval = 50;
            barChart3D1.XAxisSettings.Title = "Sales";
            barChart3D1.XAxisSettings.LabelType = LabelType.Values;

            barChart3D1.YAxisSettings.LabelType = LabelType.Path;
            barChart3D1.YAxisSettings.Interval = 1;
            barChart3D1.YAxisSettings.Title = "Month";
            barChart3D1.YLabelPath = "Month";

            // Resets the model size chosen with the sliders; the slider positions themselves are
            // not changed.
            barChart3D1.ModelWidth = 45;
            barChart3D1.ModelHeight = 30;
            barChart3D1.ModelDepth = 7.5;

            // Horizontal layouts draw grid lines in both directions.
            barChart3D1.GridType = GridType.Vertical | GridType.Horizontal;
        }

        private void SetVertAxesSettings()
        {
            // Values run up the Y axis with ticks every 50 units, and each X position is labelled
            // with the item's Month.
            barChart3D1.YAxisSettings.Interval = 50;
            barChart3D1.YAxisSettings.Title = "Sales";
            barChart3D1.YAxisSettings.LabelType = LabelType.Values;

            barChart3D1.XAxisSettings.LabelType = LabelType.Path;
            barChart3D1.XAxisSettings.Interval = 1;
            barChart3D1.XAxisSettings.Title = "Month";
            barChart3D1.XLabelPath = "Month";

            barChart3D1.ModelWidth = 45;
            barChart3D1.ModelHeight = 30;
            barChart3D1.ModelDepth = 7.5;

            // Vertical layouts draw only horizontal grid lines.
            barChart3D1.GridType = GridType.Horizontal;
        }

        //управление

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider handlers can fire while InitializeComponent sets initial slider values,
            // before barChart3D1 has been assigned.
            if (barChart3D1 == null)
                return;

            barChart3D1.CornerRadius3D = cornerSlider.Value;
        }

        private void slWidth_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (barChart3D1 == null)
                return;

            // This value lasts only until the next orientation or bar-type change, which resets
            // the width to 45.
            barChart3D1.ModelWidth = slWidth.Value;
        }

        private void slHeight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (barChart3D1 == null)
                return;

            barChart3D1.ModelHeight = slHeight.Value;
        }

        private void slDepth_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (barChart3D1 == null)
                return;

            barChart3D1.ModelDepth = slDepth.Value;
        }
    }
}
