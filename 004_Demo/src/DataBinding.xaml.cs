/*
 * Builds a pie chart in code and binds it to eight CustomData items. The chart's series list is
 * cleared, so the series made in the constructor is always Series[0]. The checkbox handlers fetch
 * that series to switch between pie and doughnut styles and then redraw. The slider and
 * piece-index handlers all route to SetDetachedPiecesList.
 */
using System.Windows;
using System.Windows.Controls;
using MindFusion.Charting.Wpf;

namespace Demo
{
	/// <summary>
	/// Interaction logic for DataBinding.xaml
	/// </summary>
	public partial class DataBinding : System.Windows.Controls.UserControl
	{
		#region | Constructor |

		public DataBinding()
		{
			this.InitializeComponent();
			// Slice sizes come from each item's Value, and inner labels come from its Label. Outer
			// labels are turned off, so OuterLabelPath has no visible effect.
			PieSeries s = new PieSeries();
			s.InnerLabelType = LabelType.Label;
            s.OuterLabelType = LabelType.None;
			s.DataPath = "Value";
			s.InnerLabelPath = "Label";
			s.OuterLabelPath = "Value";

			pieChart1.Title = "";
			// Clearing removes any series declared in markup, so the handlers' Series[0] cast
			// finds this PieSeries.
			pieChart1.Series.Clear();
			pieChart1.Series.Add(s);

			// The values total 44, so Strawberries (9) takes about 20% of the pie and Bananas (2)
			// about 5%.
			pieChart1.DataSource = new CustomData[]{
                new CustomData(2, "Bananas"),
                new CustomData(3, "Oranges"),
                new CustomData(6, "Apples"),
                new CustomData(4, "Pears"),
                new CustomData(7, "Kiwi"),
                new CustomData(9, "Strawberries"),
                new CustomData(5, "Papaya"),
                new CustomData(8, "Tangarines")
            };

			s.Fills = Utilities.GetGradientFills();
			s.Strokes = Utilities.GetGradientStrokes();

			// Redraws once, after data, fills and strokes are all set.
			pieChart1.UpdateChart();
		}

		#endregion

		#region | Methods |

        private void OnPieceIndexChecked(object sender, RoutedEventArgs e)
        {
            SetDetachedPiecesList();
        }

        private void OnPieceIndexUnchecked(object sender, RoutedEventArgs e)
        {
            SetDetachedPiecesList();
        }

        private void OnDoughnutChecked(object sender, RoutedEventArgs e)
        {
            // WPF can raise Checked while InitializeComponent is still building the tree, before
            // pieChart1 is assigned.
            if (pieChart1 != null)
            {
                PieSeries s = pieChart1.Series[0] as PieSeries;
                s.PieType = PieType.Doughnut_Style1;
                pieChart1.UpdateChart();
            }
        }

        private void OnDoughnutUnchecked(object sender, RoutedEventArgs e)
        {
            if (pieChart1 != null)
            {
                PieSeries s = pieChart1.Series[0] as PieSeries;
                s.PieType = PieType.Pie;
                pieChart1.UpdateChart();
            }
        }
        private void SetDetachedPiecesList()
        {
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (pieChart1 != null)
            {
                SetDetachedPiecesList();
            }
        }

		#endregion
	}
}
