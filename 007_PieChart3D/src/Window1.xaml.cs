/*
 * Drives a 3D pie chart from the window's sliders, selectors and buttons. The constructor builds
 * one PieSeries with five values and a translucent palette, sets the controls from the chart's
 * current properties, and only then sets unlock so the change handlers start writing to the chart.
 * Every handler works on Series[0], and the add and remove buttons keep its Data and
 * DetachedPiecesList the same length so a piece index is valid in both. In Partitioned layout the
 * model height grows with the piece count, and each place that sets the height applies that rule.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using MindFusion.Charting.Wpf;
using System.Windows.Controls;

namespace PieChart3D
{
    public partial class Window1 : Window
    {
        /// <summary>
        /// Used only by Button_Click. Next(15, 75) excludes the upper bound, so new piece values
        /// run from 15 to 74.
        /// </summary>
        Random r = new Random();

        List<Brush> brushesList;
        /// <summary>
        /// Stays false while the constructor assigns control values, so handlers that check it do
        /// not push those start values into the chart.
        /// </summary>
        bool unlock = false;

        public Window1()
        {
            InitializeComponent();

            Background = new LinearGradientBrush(
                    Colors.SteelBlue, Colors.White, 0);

            pieChart3D.Series.Clear();

            brushesList = new List<Brush>();

            // Alpha 200 of 255 makes each brush partly see-through, while the RGB channels are
            // copied from the named colours.
            byte alpha = 200;

            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.DodgerBlue.Color.R, Brushes.DodgerBlue.Color.G, Brushes.DodgerBlue.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.Brown.Color.R, Brushes.Brown.Color.G, Brushes.Brown.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.Orange.Color.R, Brushes.Orange.Color.G, Brushes.Orange.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.Yellow.Color.R, Brushes.Yellow.Color.G, Brushes.Yellow.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.Green.Color.R, Brushes.Green.Color.G, Brushes.Green.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.Azure.Color.R, Brushes.Azure.Color.G, Brushes.Azure.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.LightSteelBlue.Color.R, Brushes.LightSteelBlue.Color.G, Brushes.LightSteelBlue.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.SteelBlue.Color.R, Brushes.SteelBlue.Color.G, Brushes.SteelBlue.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.DarkBlue.Color.R, Brushes.DarkBlue.Color.G, Brushes.DarkBlue.Color.B)));
            brushesList.Add(new SolidColorBrush(Color.FromArgb(alpha, Brushes.DarkViolet.Color.R, Brushes.DarkViolet.Color.G, Brushes.DarkViolet.Color.B)));

            PieSeries ps = new PieSeries();
            ps.Data = new List<double>(new double[] { 25, 44, 72, 55, 37 });
            // A double array of Data.Count starts as all zeros, so each of the five pieces gets
            // one undetached entry at the matching index.
            ps.DetachedPiecesList = new List<double>(new double[ps.Data.Count]);
            ps.OuterLabelType = LabelType.None;
            ps.Fills = brushesList;

            pieChart3D.Series.Add(ps);

            // On the first call SelectedIndex is -1 and -1 is below the piece count, so it stays
            // -1 until the next line selects piece 0.
            UpdatePieceSelection();
            pieceSelection.SelectedIndex = 0;
            // The width and height sliders hold model sizes in hundreds, matching the 100 * Value
            // in their handlers. For example, a ModelWidth of 300 shows as 3.
            widthSlider.Value = pieChart3D.ModelWidth / 100;
            heightSlider.Value = pieChart3D.ModelHeight / 100;

            // With unlock still false, these two values only position the sliders. The doughnut
            // and corner handlers do not apply them yet.
            donSlider.Value = 1.0 / 3;
            cornerSlider.Value = 0.4;

            innerSlider.Value = ps.InnerLabelLocation;
            // The outer slider holds the offset divided by 10, the inverse of the * 10 in
            // outerSlider_ValueChanged.
            outerSlider.Value = ps.OuterLabelOffset / 10;

            unlock = true;
        }

        /// <summary>
        /// Rebuilds the entries "Piece 0" to "Piece n-1" and keeps the earlier selection, limited
        /// to the last valid index. If 1 piece was selected and the count falls to 1, the selection
        /// becomes 0. With zero pieces it becomes -1, and Slider_ValueChanged checks for that.
        /// </summary>
        private void UpdatePieceSelection()
        {
            // Saved before Items.Clear, because clearing the items can reset the combo box's
            // selection.
            int selection = pieceSelection.SelectedIndex;

            pieceSelection.Items.Clear();
            for (int i = 0; i < (pieChart3D.Series[0] as PieSeries).Data.Count; i++)
            {
                pieceSelection.Items.Add("Piece " + i);
            }

            if (selection >= ((pieChart3D.Series[0] as PieSeries).Data.Count))
            {
                selection = (pieChart3D.Series[0] as PieSeries).Data.Count -1;
            }

            pieceSelection.SelectedIndex = selection;
        }

        /// <summary>
        /// Appends one random piece inside BeginInit/EndInit so the data and height changes are
        /// applied together. The 0.0 detach entry keeps both lists the same length.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            pieChart3D.BeginInit();
            PieSeries ps = pieChart3D.Series[0] as PieSeries;
            double val = r.Next(15, 75);
            ps.Data.Add(val);
            ps.DetachedPiecesList.Add(0.0);

            if (pieChart3D.PieceLayout == PieceLayout.Partitioned)
            {
                // Partitioned layout stacks one height unit per piece. A slider value of 0.5 with
                // 6 pieces gives a height of 300.
                pieChart3D.ModelHeight = 100 * heightSlider.Value * ps.Data.Count;
            }
            else
            {
                pieChart3D.ModelHeight = 100 * heightSlider.Value;
            }

            UpdatePieceSelection();

            pieChart3D.EndInit();
        }

        /// <summary>
        /// Removes the last piece, or does nothing to the lists if none are left. The height is
        /// still recalculated, so Partitioned layout with 0 pieces gets a height of 0.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            pieChart3D.BeginInit();
            PieSeries ps = pieChart3D.Series[0] as PieSeries;
            if (ps.Data.Count > 0)
            {
                int index = ps.Data.Count - 1;
                ps.Data.RemoveAt(index);
                ps.DetachedPiecesList.RemoveAt(index);
            }

            if (pieChart3D.PieceLayout == PieceLayout.Partitioned)
            {
                pieChart3D.ModelHeight = 100 * heightSlider.Value * ps.Data.Count;
            }
            else
            {
                pieChart3D.ModelHeight = 100 * heightSlider.Value;
            }

            UpdatePieceSelection(); 
            
            pieChart3D.EndInit();
        }

        /// <summary>
        /// Does not check unlock, and relies on the selected index to pick the piece's detach
        /// entry. A selection of -1 means there is no piece to change.
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            PieSeries ps = pieChart3D.Series[0] as PieSeries;

            if (pieceSelection.SelectedIndex < 0)
            {
                return;
            }

            // The entry is changed in place in the list rather than through a chart property, and
            // UpdateChart is then called to redraw.
            ps.DetachedPiecesList[pieceSelection.SelectedIndex] = detachSlider.Value;

            pieChart3D.UpdateChart();
        }

        private void cornerSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (unlock)
            {
                // The radius is a fraction of half the model height. A height of 200 with the
                // slider at 0.4 gives 40.
                pieChart3D.CornerRadius3D = pieChart3D.ModelHeight / 2 * cornerSlider.Value;
            }
        }

        private void donSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (unlock)
            {
                // The thickness is a fraction of half the model width. A width of 300 with the
                // slider at 1/3 gives 50.
                pieChart3D.DoughnutThickness = pieChart3D.ModelWidth / 2 * donSlider.Value;
            }
        }

        private void roundCornerSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!unlock)
            {
                return;
            }

            // Indexes 0 to 3 map in order to Linear, Exponential, Radical and Logarithmic. Any
            // other index leaves the type unchanged.
            if (roundCornerSelector.SelectedIndex == 0)
            {
                pieChart3D.RoundCornerType = RoundCornerType.Linear;
            }

            if (roundCornerSelector.SelectedIndex == 1)
            {
                pieChart3D.RoundCornerType = RoundCornerType.Exponential;
            }

            if (roundCornerSelector.SelectedIndex == 2)
            {
                pieChart3D.RoundCornerType = RoundCornerType.Radical;
            }

            if (roundCornerSelector.SelectedIndex == 3)
            {
                pieChart3D.RoundCornerType = RoundCornerType.Logarithmic;
            }
        }

        private void squireSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (unlock)
            {
                // Maps the slider linearly, so 0 gives 0.5 and 1 gives 5.5.
                pieChart3D.MeshFaceSize = (5 * squireSlider.Value) + 0.5;
            }
        }

        private void widthSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (unlock)
            {
                pieChart3D.ModelWidth = 100 * widthSlider.Value;
            }
        }

        private void heightSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (unlock)
            {
                PieSeries ps = pieChart3D.Series[0] as PieSeries;
                // Uses the same height rule as the add and remove buttons, so a height change
                // keeps the per-piece scaling in Partitioned layout.
                if (pieChart3D.PieceLayout == PieceLayout.Partitioned)
                {
                    pieChart3D.ModelHeight = 100 * heightSlider.Value * ps.Data.Count;
                }
                else
                {
                    pieChart3D.ModelHeight = 100 * heightSlider.Value;
                }
            }
        }

        private void innerLabelSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!unlock)
            {
                return;
            }

            // 0 means None, 1 means Absolute and 2 means Percent. Other indexes leave the label
            // type as it is.
            if (innerLabelSelector.SelectedIndex == 0)
            {
                (pieChart3D.Series[0] as PieSeries).InnerLabelType = LabelType.None;
            }
            if (innerLabelSelector.SelectedIndex == 1)
            {
                (pieChart3D.Series[0] as PieSeries).InnerLabelType = LabelType.Absolute;
            }
            if (innerLabelSelector.SelectedIndex == 2)
            {
                (pieChart3D.Series[0] as PieSeries).InnerLabelType = LabelType.Percent;
            }
        }

        private void outerLabelSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!unlock)
            {
                return;
            }

            if (outerLabelSelector.SelectedIndex == 0)
            {
                (pieChart3D.Series[0] as PieSeries).OuterLabelType = LabelType.None;
            }
            if (outerLabelSelector.SelectedIndex == 1)
            {
                (pieChart3D.Series[0] as PieSeries).OuterLabelType = LabelType.Absolute;
            }
            if (outerLabelSelector.SelectedIndex == 2)
            {
                (pieChart3D.Series[0] as PieSeries).OuterLabelType = LabelType.Percent;
            }
        }

        private void innerSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // While inner labels are set to Percent, slider moves are ignored. They are not
            // applied later when the label type changes.
            if (unlock && (pieChart3D.Series[0] as PieSeries).InnerLabelType != LabelType.Percent)
            {
                (pieChart3D.Series[0] as PieSeries).InnerLabelLocation = innerSlider.Value;
            }
        }

        private void outerSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The same Percent guard as the inner slider. The value is multiplied by 10, so a
            // slider value of 2 sets an offset of 20.
            if (unlock && (pieChart3D.Series[0] as PieSeries).OuterLabelType != LabelType.Percent)
            {
                (pieChart3D.Series[0] as PieSeries).OuterLabelOffset = outerSlider.Value * 10;
            }
        }

        private void detachSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!unlock)
            {
                return;
            }

            // 0 means horizontal and 1 means vertical detaching. Other indexes change nothing.
            if (detachSelector.SelectedIndex == 0)
            {
                pieChart3D.DetachOrientation = Orientation.Horizontal;
            }

            if (detachSelector.SelectedIndex == 1)
            {
                pieChart3D.DetachOrientation = Orientation.Vertical;
            }
        }

        private void pieceLayoutSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!unlock)
            {
                return;
            }

            pieChart3D.BeginInit();

            // The height is set together with the layout inside BeginInit/EndInit. Stacked uses a
            // single height unit, while Partitioned multiplies it by the piece count, so 0.5 with
            // 5 pieces gives 250.
            if (pieceLayoutSelector.SelectedIndex == 0)
            {
                pieChart3D.ModelHeight = 100 * heightSlider.Value;
                pieChart3D.PieceLayout = PieceLayout.Stacked;
            }
            else if(pieceLayoutSelector.SelectedIndex == 1)
            {
                pieChart3D.ModelHeight = 100 * heightSlider.Value * (pieChart3D.Series[0] as PieSeries).Data.Count;
                pieChart3D.PieceLayout = PieceLayout.Partitioned;
            }

            pieChart3D.EndInit();
        }
    }
}
