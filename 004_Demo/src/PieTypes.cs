/*
 * Shows a pie bound to a SalesList, sizing slices by Profit and labelling them outside with Month.
 * The user can switch between a plain pie and a doughnut and can pull out any of six slices by a
 * distance taken from a slider. The series is not created here; the code relies on Series[0]
 * already holding a PieSeries. The six check boxes and the slider all go through
 * SetDetachedPiecesList, which rebuilds the whole detach list from every box and the current
 * slider value each time.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MindFusion.Charting.Wpf;

namespace Demo
{
    //<summary>
    //Display the available pie chart types.
    //</summary>
    public partial class PieTypes : UserControl
    {
        private SalesList sales;

        public PieTypes()
        {
            this.InitializeComponent();
            this.pieChart1.Title = "";
            this.sales = new SalesList();
            // The DataPath and OuterLabelPath set below are resolved against the items of this
            // SalesList.
            this.pieChart1.DataSource = this.sales;

            PieSeries series = this.pieChart1.Series[0] as PieSeries;
            series.OuterLabelType = LabelType.DataPath;
            series.OuterLabelPath = "Month";
            series.DataPath = "Profit";
            // Six zeros mean that no slice starts detached; the length matches the six pieceIndex
            // check boxes.
            series.DetachedPiecesList = new double[6];

            series.LabelFontFamily = new FontFamily("Arial");
            this.pieChart1.TitleFontFamily = new FontFamily("Arial");

            this.pieChart1.HorizontalContentAlignment = HorizontalAlignment.Center;
            this.pieChart1.VerticalContentAlignment = VerticalAlignment.Center;
            
            series.Fills = Utilities.GetGradientStrokes();
            series.Strokes = Utilities.GetGradientFills();
        }

        private void OnPieceIndexChecked(object sender, RoutedEventArgs e)
        {
            this.SetDetachedPiecesList();
        }

        private void OnPieceIndexUnchecked(object sender, RoutedEventArgs e)
        {
            this.SetDetachedPiecesList();
        }

        private void OnDoughnutChecked(object sender, RoutedEventArgs e)
        {
            // The null check covers Checked or Unchecked events raised while InitializeComponent
            // runs, before pieChart1 is assigned.
            if (this.pieChart1 != null)
            {
                PieSeries series = this.pieChart1.Series[0] as PieSeries;
                series.PieType = PieType.PieDoughnut;
                // UpdateChart is called explicitly after changing PieType so that the new shape is
                // redrawn.
                this.pieChart1.UpdateChart();
            }
        }

        private void OnDoughnutUnchecked(object sender, RoutedEventArgs e)
        {
            if (this.pieChart1 != null)
            {
                PieSeries series = this.pieChart1.Series[0] as PieSeries;
                series.PieType = PieType.Pie;
                this.pieChart1.UpdateChart();
            }
        }

        /// <summary>
        /// Builds a fresh array, so boxes that are unchecked fall back to 0 and their slices go
        /// back into the pie. For example, with boxes 2 and 5 checked and the slider at 15, the
        /// list becomes {0, 15, 0, 0, 15, 0}.
        /// </summary>
        private void SetDetachedPiecesList()
        {
            double[] list = new double[6];

            if (pieceIndex1.IsChecked == true && pieceIndex1.IsChecked != null)
                list[0] = this.slider.Value;
            if (pieceIndex2.IsChecked == true && pieceIndex2.IsChecked != null)
                list[1] = this.slider.Value;
            if (pieceIndex3.IsChecked == true && pieceIndex3.IsChecked != null)
                list[2] = this.slider.Value;
            if (pieceIndex4.IsChecked == true && pieceIndex4.IsChecked != null)
                list[3] = this.slider.Value;
            if (pieceIndex5.IsChecked == true && pieceIndex5.IsChecked != null)
                list[4] = this.slider.Value;
            if (pieceIndex6.IsChecked == true && pieceIndex6.IsChecked != null)
                list[5] = this.slider.Value;

            PieSeries series = this.pieChart1.Series[0] as PieSeries;
            // A new array is assigned rather than the old one being edited in place, so the
            // property setter runs on every change.
            series.DetachedPiecesList = list;
        }

        /// <summary>
        /// Moving the slider reapplies the new distance to every checked slice at once.
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.pieChart1 != null)
            {                
                this.SetDetachedPiecesList();
            }
        }
    }
}
