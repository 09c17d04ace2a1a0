/*
 * Builds a 3D pie chart with two series bound to the same sales list and wires the page's controls
 * to reshape it, relabel it and detach pieces at run time. The constructor configures the chart
 * between BeginInit and EndInit and keeps both series in fields. Most handlers change only the big
 * series or chart-wide properties, while the small series is only removed or reinserted. Several
 * handlers check the chart field for null, so calls that arrive before it is assigned are ignored.
 */
using System.Windows;
using System.Windows.Controls;
using MindFusion.Charting.Wpf;

namespace Demo
{
    public partial class PieTypes3D 
    {
        SalesList sales;
        /// <summary>
        /// Kept so the first series can be removed from the chart and later reinserted.
        /// </summary>
        PieSeries seriesSmall;
        /// <summary>
        /// Every label, slider and detach handler acts on this series.
        /// </summary>
        PieSeries seriesBig;

        public PieTypes3D()
        {
            InitializeComponent();

            pieChart3D1.BeginInit();

            // Do not show chart title.
            pieChart3D1.TitleVisibility = Visibility.Collapsed;

            // Bind chart to the sales list.
            sales = new SalesList();
            pieChart3D1.DataSource = sales;

            pieChart3D1.Scale = 70;
            pieChart3D1.StartAngle = 180;

            // Clearing first leaves the chart with exactly these two series, the first one added
            // being the small one.
            pieChart3D1.Series.Clear();
            // Each pass builds one series over Month and Turnover. The six-entry
            // DetachedPiecesList starts at zero, so no piece is detached, and its size matches the
            // six check boxes read by SetDetachedPiecesList.
            for (int i = 0; i < 2; i++)
            {
                // Create a pie chart series.
                PieSeries pieSeries = new PieSeries 
            	                         { 
            	                         	OuterLabelOffset = 3, 
            	                         	OuterLabelPath = "Month", 
            	                         	InnerLabelPath = "Month", 
            	                         	DataPath = "Turnover",
            	                         	DetachedPiecesList = new double[6] 
            	                         };
            	pieSeries.LabelFontFamily = new System.Windows.Media.FontFamily ("Arial");
                if (i == 0)
                {
                    // Find gradient fills
                    pieSeries.Fills = Utilities.GetGradientFills(false, 230);

                    pieSeries.OuterLabelType = LabelType.Values;
                    seriesSmall = pieSeries;
                }
                else 
                {
                    // Find gradient strokes
                    pieSeries.Fills = Utilities.GetGradientStrokes(230);

                    // For the bigger series, show month name as outer label.
                    pieSeries.OuterLabelType = LabelType.Path;

                    seriesBig = pieSeries;
                }
                pieChart3D1.Series.Add(pieSeries);
            }

            pieChart3D1.TitleFontFamily = new System.Windows.Media.FontFamily ("Arial");
            pieChart3D1.HorizontalContentAlignment = HorizontalAlignment.Center;
            pieChart3D1.VerticalContentAlignment = VerticalAlignment.Center;
            pieChart3D1.DoughnutThickness = 2.5;

            pieChart3D1.EndInit();
        }

        private void OnPieceIndexChecked(object sender, RoutedEventArgs e)
        {
            // Checking and unchecking both rebuild the whole list, so the result never depends on
            // which box changed.
            SetDetachedPiecesList();
        }

        private void OnPieceIndexUnchecked(object sender, RoutedEventArgs e)
        {
            SetDetachedPiecesList();
        }
        private void OnDoughnutChecked(object sender, RoutedEventArgs e)
        {
            // The check box switches between a fixed thickness of 5 and 0.
            if (pieChart3D1 != null)
                pieChart3D1.DoughnutThickness = 5;
        }

        private void OnDoughnutUnchecked(object sender, RoutedEventArgs e)
        {
            if (pieChart3D1 != null)
                pieChart3D1.DoughnutThickness = 0.0;
        }
        
        void SetDetachedPiecesList()
        {        	 
        	// A fresh array is built on every call. For example, with boxes 2 and 5 checked and
        	// the slider at 0.3, the big series gets {0, 0.3, 0, 0, 0.3, 0}, and one slider value
        	// applies to every checked piece.
        	double[] detachList = new double[6];
			if (pieceIndex1.IsChecked == true)
			    detachList[0] = slider.Value;
			if (pieceIndex2.IsChecked == true)
			    detachList[1] = slider.Value;
			if (pieceIndex3.IsChecked == true)
			    detachList[2] = slider.Value;
			if (pieceIndex4.IsChecked == true)
			    detachList[3] = slider.Value;
			if (pieceIndex5.IsChecked == true)
			    detachList[4] = slider.Value;
			if (pieceIndex6.IsChecked == true)
			    detachList[5] = slider.Value;
			seriesBig.DetachedPiecesList = detachList;
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (pieChart3D1 != null)
                SetDetachedPiecesList();
        }

        private void cornerSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider picks a fraction of half the model height: a value of 0.5 with
            // ModelHeight 5 gives a radius of 1.25.
            pieChart3D1.CornerRadius3D = cornerSlider.Value * (pieChart3D1.ModelHeight / 2);
        }

        private void squireSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Maps the slider linearly, so a value of 0 gives 0.5 and a value of 1 gives 5.5.
            pieChart3D1.MeshFaceSize = (squireSlider.Value * 5) + 0.5;
            
        }

        private void DoughnutSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The thickness is a fraction of half the model width, so a value of 1 gives
            // ModelWidth / 2.
            pieChart3D1.DoughnutThickness = DoughnutSlider.Value * (pieChart3D1.ModelWidth / 2);
        }

        private void innerLabelBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (pieChart3D1 == null)
                return;

            // Box positions 0 to 4 map to None, CustomText, Path, Percents and Values. Any other
            // index leaves the label type unchanged.
            if (innerLabelBox.SelectedIndex == 0)
                seriesBig.InnerLabelType = LabelType.None;
            if (innerLabelBox.SelectedIndex == 1)
                seriesBig.InnerLabelType = LabelType.CustomText;
            if (innerLabelBox.SelectedIndex == 2)
                seriesBig.InnerLabelType = LabelType.Path;
            if (innerLabelBox.SelectedIndex == 3)
                seriesBig.InnerLabelType = LabelType.Percents;
            if (innerLabelBox.SelectedIndex == 4)
                seriesBig.InnerLabelType = LabelType.Values;
        }

        private void outerLabelBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (pieChart3D1 == null)
                return;

            // Uses the same index-to-type mapping as the inner label box.
            if (outerLabelBox.SelectedIndex == 0)
                seriesBig.OuterLabelType = LabelType.None;
            if (outerLabelBox.SelectedIndex == 1)
                seriesBig.OuterLabelType = LabelType.CustomText;
            if (outerLabelBox.SelectedIndex == 2)
                seriesBig.OuterLabelType = LabelType.Path;
            if (outerLabelBox.SelectedIndex == 3)
                seriesBig.OuterLabelType = LabelType.Percents;
            if (outerLabelBox.SelectedIndex == 4)
                seriesBig.OuterLabelType = LabelType.Values;
        }

        private void innerLabelSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (pieChart3D1 == null)
                return;

            seriesBig.InnerLabelLocation = innerLabelSlider.Value;
        }

        private void outerLabelSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (pieChart3D1 == null)
                return;

            // The slider value is scaled by 10, so 0.3 gives 3, the offset both series start with.
            seriesBig.OuterLabelOffset = outerLabelSlider.Value * 10;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The spread layout is paired with a taller model of 15. Unchecking returns to
            // Sunburst with height 5.
            pieChart3D1.PieceLayout = PieceLayout.Spread;
            pieChart3D1.ModelHeight = 15;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            pieChart3D1.PieceLayout = PieceLayout.Sunburst;
            pieChart3D1.ModelHeight = 5;
        }

        private void orBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (pieChart3D1 == null)
                return;

            // Only indices 0 and 1 are handled, and anything else keeps the current orientation.
            if (orBox.SelectedIndex == 0)
                pieChart3D1.DetachOrientation = Orientation.Horizontal;
            if (orBox.SelectedIndex == 1)
                pieChart3D1.DetachOrientation = Orientation.Vertical;
        }

        private void CheckBox_Checked_1(object sender, RoutedEventArgs e)
        {
            // The series object stays in seriesSmall, so unchecking can put it back.
            pieChart3D1.Series.Remove(seriesSmall);
        }

        private void CheckBox_Unchecked_1(object sender, RoutedEventArgs e)
        {
            // Inserting at index 0 restores the series ahead of the big series, the position it
            // had after construction.
            pieChart3D1.Series.Insert(0, seriesSmall);
        }
    }
}
