/*
 * Builds three sales charts and lists the chart elements found under a mouse press. The
 * constructor styles the cylinder bar chart, the line chart with scatter markers and the pie
 * chart, loads four months of values into each, and hooks the window's MouseDown last. On each
 * press, MainWindow_MouseDown hit-tests the bar, line and pie charts in turn and passes their hits
 * to AddListBoxItems. AddListBoxItems appends, for each element, a swatch-and-type row, optional
 * detail rows and a spacer. The detailedInfo flag, set by the check box handlers, decides whether
 * details are added, and button1_Click empties the list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using MindFusion.Charting.Wpf;
using Demo;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace HitTest
{
    public partial class Window1 : Window
    {
        private DropShadowEffect effect = new DropShadowEffect();

        /// <summary>
        /// Read by AddListBoxItems for every hit element; when true, two detail rows follow each
        /// header row. Changing it affects only later presses, and rows already listed are not
        /// rebuilt.
        /// </summary>
        private bool detailedInfo = true;

        public Window1()
        {
            InitializeComponent();

            effect.ShadowDepth = 2;
            effect.Opacity = 0.5;

            // Both lists are indexed by series position below, up to index 3 in the line loop, so
            // each must hold at least four brushes or the constructor throws.
            List<System.Windows.Media.Brush> strokes = Utilities.GetGradientStrokes();
            List<System.Windows.Media.Brush> fills = Utilities.GetGradientFills();

            // BarChart
            barChart1.Series[0].Strokes.Add(Utilities.GetGradientFills()[0]);
            // The first bar series comes from markup; like bs1 and bs2 it takes the fill gradient
            // as stroke and the stroke gradient as fill, at the index of its series position, so
            // the three series get distinct colors.
            barChart1.Series[0].Fills.Add(Utilities.GetGradientStrokes()[0]);
            (barChart1.Series[0] as BarSeries).YData
                     = new double[] { 83000, 75000, 87000, 67000 };
            (barChart1.Series[0] as BarSeries).BarType = BarType.Cylinder;
            barChart1.Foreground = System.Windows.Media.Brushes.White;
            barChart1.YAxisSettings.Title = "";
            barChart1.XAxisSettings.Title = "";
            barChart1.YAxisSettings.LabelStroke = System.Windows.Media.Brushes.White;
            barChart1.YAxisSettings.TitleStroke = System.Windows.Media.Brushes.White;
            barChart1.XAxisSettings.LabelStroke = System.Windows.Media.Brushes.White;
            barChart1.XAxisSettings.TitleStroke = System.Windows.Media.Brushes.White;
            // Ticks every 10000 cover the revenue values up to 87000; the format "$ 0,0" renders
            // 83000 as "$ 83,000" and is reused for bar amounts in the detail rows.
            barChart1.YAxisSettings.Interval = 10000;
            barChart1.YAxisSettings.LabelFormat = "$ 0,0";

            // The second and third series share X positions 1 to 4 with the first; their
            // SeriesIndex of 1 and 2 later maps them to expenses and profit/loss in the detail
            // rows.
            BarSeries bs1 = new BarSeries();
            bs1.XData = new double[] { 1, 2, 3, 4 };
            bs1.YData = new double[] { 63000, 45000, 57000, 36000 };
            bs1.Strokes.Add(Utilities.GetGradientFills()[1]);
            bs1.Fills.Add(Utilities.GetGradientStrokes()[1]);
            bs1.BarType = BarType.Cylinder;
            barChart1.Series.Add(bs1);

            BarSeries bs2 = new BarSeries();
            bs2.XData = new double[] { 1, 2, 3, 4 };
            bs2.YData = new double[] { 43000, 25000, 37000, 26000 };
            bs2.Strokes.Add(Utilities.GetGradientFills()[2]);
            bs2.Fills.Add(Utilities.GetGradientStrokes()[2]);
            bs2.BarType = BarType.Cylinder;
            barChart1.Series.Add(bs2);


            //LineChart
            lineChart1.Padding = new Thickness(0);
            lineChart1.Foreground = System.Windows.Media.Brushes.White;
            lineChart1.XAxisSettings.Title = "";
            lineChart1.XAxisSettings.LabelStroke = System.Windows.Media.Brushes.White;
            lineChart1.XAxisSettings.TitleStroke = System.Windows.Media.Brushes.White;
            lineChart1.YAxisSettings.Title = "";
            // A 20000 interval spans the 25000 to 73000 range of the four lines; this LabelFormat
            // is also used when listing Line elements.
            lineChart1.YAxisSettings.Interval = 20000;
            lineChart1.YAxisSettings.LabelType = LabelType.YNumeric;
            lineChart1.YAxisSettings.LabelStroke = System.Windows.Media.Brushes.White;
            lineChart1.YAxisSettings.TitleStroke = System.Windows.Media.Brushes.White;
            lineChart1.YAxisSettings.LabelOffset = 10;
            lineChart1.YAxisSettings.LabelFormat = "$ 0,0";

            // Prepare the chart.
            lineChart1.Series.Clear();

            // Builds exactly four series because the YData assignments after the loop index
            // Series[0] through Series[3]; fewer would make those casts fail on a missing index.
            for (int i = 0; i < 4; ++i)
            {
                var ls = new LineSeries();
                ls.LineType = LineType.Solid;

                // Each series gets its own marker shape by index, so lines can be told apart where
                // they cross.
                if (i == 0)
                    ls.ScatterType = ScatterType.Triangle;
                if (i == 1)
                    ls.ScatterType = ScatterType.Square;
                if (i == 2)
                    ls.ScatterType = ScatterType.Star;
                if (i == 3)
                    ls.ScatterType = ScatterType.Diamond;

                // Zeros reserve four Y slots matching the four X positions; the real values are
                // assigned after the loop. X starts at 0.2 and steps by 1, giving 0.2, 1.2, 2.2
                // and 3.2.
                for (int j = 0; j < 4; ++j)
                {
                    ls.YData.Add(0);
                    ls.XData.Add(j + 0.2);
                }
                ls.ScatterSize = 15;

                // Brushes are crossed as in the bar chart: the line fill takes strokes[i] and its
                // stroke takes fills[i].
                ls.Fills.Add(strokes[i]);
                ls.Strokes.Add(fills[i]);
                // Markers are painted crosswise from the line: marker fills come from the line's
                // stroke brushes and marker outlines from its fill brushes.
                ls.ScatterFills = ls.Strokes;
                ls.ScatterStrokes = ls.Fills;
                lineChart1.Series.Add(ls);
            }

            // Each series runs 10000 above the one before it, so no line hides another.
            (lineChart1.Series[0] as LineSeries).YData = new double[] { 43000, 25000, 37000, 26000 };
            (lineChart1.Series[1] as LineSeries).YData = new double[] { 53000, 35000, 47000, 36000 };
            (lineChart1.Series[2] as LineSeries).YData = new double[] { 63000, 45000, 57000, 46000 };
            (lineChart1.Series[3] as LineSeries).YData = new double[] { 73000, 55000, 67000, 56000 };

            // Called once every series holds its final values, so the redraw uses the assigned
            // data and not the placeholder zeros.
            lineChart1.UpdateChart();


            //PieChart
            (pieChart1.Series[0] as PieSeries).InnerLabelType = LabelType.UserLabel;
            (pieChart1.Series[0] as PieSeries).InnerLabel = new string[] { "Jan", "Feb", "March", "April" };
            (pieChart1.Series[0] as PieSeries).OuterLabelOffset = 10;
            (pieChart1.Series[0] as PieSeries).Data.Remove((pieChart1.Series[0] as PieSeries).Data[4]);
            // The pie uses the same crossing as the lines: pieces are filled from the strokes list
            // and outlined from the fills list.
            pieChart1.Series[0].Fills = strokes;
            pieChart1.Series[0].Strokes = fills;
            pieChart1.Foreground = System.Windows.Media.Brushes.White;
            (pieChart1.Series[0] as PieSeries).DoughnutThickness = 0.6;
            (pieChart1.Series[0] as PieSeries).InnerLabelLocation = 0.6;
            // Leaves room between the chart edge and the ring, where the outer labels sit 10 units
            // out.
            pieChart1.PlotAreaMargin = new Thickness(50);
            (pieChart1.Series[0] as PieSeries).Data
                     = new double[] { 43000, 25000, 37000, 26000 };

            // Hooked on the whole window, so a press anywhere runs all three hit tests, each with
            // the point converted into that chart's own coordinates.
            this.MouseDown += MainWindow_MouseDown;
        }

        /// <summary>
        /// Every bar hit is listed, while the line and pie charts contribute at most their first
        /// hit. One list is reused, and it is cleared after each chart's items are added so that
        /// bar hits are not listed again under the line chart. A press outside all three charts
        /// adds nothing.
        /// </summary>
        private void MainWindow_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            List<ChartElement> list = barChart1.HitTest(e.GetPosition(barChart1));
            AddListBoxItems(list);
            list.Clear();

            // HitTest runs twice at the same point, once to check for any hit and once to take
            // element [0].
            if (lineChart1.HitTest(e.GetPosition(lineChart1)).Count > 0)
            {
                list.Add(lineChart1.HitTest(e.GetPosition(lineChart1))[0]);
            }
            AddListBoxItems(list);
            list.Clear();

            if (pieChart1.HitTest(e.GetPosition(pieChart1)).Count > 0)
            {
                list.Add(pieChart1.HitTest(e.GetPosition(pieChart1))[0]);
            }
            AddListBoxItems(list);
        }

        /// <summary>
        /// Appends rows to listBox1 for each element in list order; an empty list adds nothing. For
        /// example, a bar hit with details on adds a header, a "Month:" row, an amount row and a
        /// spacer, four items in all.
        /// </summary>
        private void AddListBoxItems(List<ChartElement> list)
        {
            foreach (ChartElement elm in list)
            {
                ListBoxItem item = new ListBoxItem();
                item.FontSize = 12;
                item.FontWeight = FontWeights.Bold;
                item.Foreground = System.Windows.Media.Brushes.White;

                Grid grid = new Grid();
                grid.ColumnDefinitions.Add(new ColumnDefinition
                                           { Width = new GridLength(40) });
                grid.ColumnDefinitions.Add(new ColumnDefinition());

                // The 40-wide swatch repeats the element's own fill, outline brush and stroke
                // width, so the row shows which series or piece was hit.
                Border border = new Border();
                border.Background = elm.Fill;
                border.BorderBrush = elm.Stroke;
                border.BorderThickness = new Thickness(elm.StrokeThickness);
                border.Width = 40;

                grid.Children.Add(border);

                TextBlock textBlock = new TextBlock();
                // Shows the runtime type's full name, such as MindFusion.Charting.Wpf.Bar for a
                // bar hit.
                textBlock.Text = elm.GetType().ToString();
                textBlock.Margin = new Thickness(10, 0, 0, 0);
                Grid.SetColumn(textBlock, 1);

                grid.Children.Add(textBlock);
                item.Content = grid;

                listBox1.Items.Add(item);

                // Each matching branch adds two rows, with the label in a 120-wide column and the
                // value beside it, indented 50 to sit under the header. The type checks are
                // separate ifs, so an element matching several of them would get rows from each.
                if (detailedInfo)
                {
                    if (elm is MindFusion.Charting.Wpf.Bar)
                    {
                        Bar bar = elm as MindFusion.Charting.Wpf.Bar;
                        // Pass 0 builds the month row and pass 1 builds the amount row.
                        for (int i = 0; i < 2; ++i)
                        {
                            item = new ListBoxItem();
                            item.Foreground = System.Windows.Media.Brushes.White;
                            item.FontStyle = FontStyles.Italic;

                            grid = new Grid();
                            grid.Margin = new Thickness(50, 0, 0, 0);
                            grid.ColumnDefinitions.Add(new ColumnDefinition
                                                       { Width = new GridLength(120) });
                            grid.ColumnDefinitions.Add(new ColumnDefinition());

                            string str1 = "";
                            string str2 = "";

                            if (i == 0)
                            {
                                str1 = "Month:";
                                // BarIndex 0 to 3 maps to January through April; any other index
                                // leaves the value blank.
                                if (bar.BarIndex == 0)
                                    str2 = "'January'";
                                if (bar.BarIndex == 1)
                                    str2 = "'February'";
                                if (bar.BarIndex == 2)
                                    str2 = "'March'";
                                if (bar.BarIndex == 3)
                                    str2 = "'April'";
                            }

                            if (i == 1)
                            {
                                // SeriesIndex picks the label: 0 for revenues, 1 for expenses and
                                // 2 for profit/loss. Any other series would show a blank label but
                                // still its value.
                                if (bar.SeriesIndex == 0)
                                    str1 = "Total Revenues:";
                                else if (bar.SeriesIndex == 1)
                                    str1 = "Total Expenses:";
                                else if (bar.SeriesIndex == 2)
                                    str1 = "Profit/Loss:";
                                // Uses the bar chart's "$ 0,0" format; for example, bs2's bar at
                                // index 2 holds 37000 and is shown as "$ 37,000".
                                str2 = bar.Value.ToString(barChart1.YAxisSettings.LabelFormat);
                            }

                            TextBlock tx1 = new TextBlock();
                            tx1.Text = str1;
                            grid.Children.Add(tx1);

                            TextBlock tx2 = new TextBlock();
                            tx2.Text = str2;
                            grid.Children.Add(tx2);
                            Grid.SetColumn(tx2, 1);

                            item.Content = grid;

                            listBox1.Items.Add(item);
                        }
                    }

                    if (elm is MindFusion.Charting.Wpf.Line)
                    {
                        Line line = elm as MindFusion.Charting.Wpf.Line;

                        for (int i = 0; i < 2; ++i)
                        {
                            item = new ListBoxItem();
                            item.Foreground = System.Windows.Media.Brushes.White;
                            item.FontStyle = FontStyles.Italic;

                            grid = new Grid();
                            grid.Margin = new Thickness(50, 0, 0, 0);
                            grid.ColumnDefinitions.Add(new ColumnDefinition
                                                       { Width = new GridLength(120) });
                            grid.ColumnDefinitions.Add(new ColumnDefinition());

                            string str1 = "";
                            string str2 = "";

                            if (i == 0)
                            {
                                // Row 0 shows the Y of DataPoints[1] and row 1 the Y of
                                // DataPoints[0], so the hit element must carry at least two
                                // points. Both values use the line chart's "$ 0,0" format.
                                str1 = "Minimum Profit:";
                                str2 = line.DataPoints[1].Y.ToString(lineChart1.YAxisSettings.LabelFormat);
                            }
                            if (i == 1)
                            {
                                str1 = "Maximum Profit:";
                                str2 = line.DataPoints[0].Y.ToString(lineChart1.YAxisSettings.LabelFormat);
                            }

                            TextBlock tx1 = new TextBlock();
                            tx1.Text = str1;
                            grid.Children.Add(tx1);

                            TextBlock tx2 = new TextBlock();
                            tx2.Text = str2;
                            grid.Children.Add(tx2);
                            Grid.SetColumn(tx2, 1);

                            item.Content = grid;
                            listBox1.Items.Add(item);
                        }
                    }

                    if (elm is MindFusion.Charting.Wpf.PiePiece)
                    {
                        // Builds the same month and amount rows as for bars, but the amount is the
                        // piece's own value in a literal "$ 0,0" format. For example, a hit on
                        // piece 2 shows 'March' and "$ 37,000".
                        PiePiece pp = elm as MindFusion.Charting.Wpf.PiePiece;

                        for (int i = 0; i < 2; ++i)
                        {
                            item = new ListBoxItem();
                            item.Foreground = System.Windows.Media.Brushes.White;
                            item.FontStyle = FontStyles.Italic;

                            grid = new Grid();
                            grid.Margin = new Thickness(50, 0, 0, 0);
                            grid.ColumnDefinitions.Add(new ColumnDefinition
                                                       { Width = new GridLength(120) });
                            grid.ColumnDefinitions.Add(new ColumnDefinition());

                            string str1 = "";
                            string str2 = "";

                            if (i == 0)
                            {
                                str1 = "Month:";
                                if (pp.PieceIndex == 0)
                                    str2 = "'January'";
                                if (pp.PieceIndex == 1)
                                    str2 = "'February'";
                                if (pp.PieceIndex == 2)
                                    str2 = "'March'";
                                if (pp.PieceIndex == 3)
                                    str2 = "'April'";
                            }

                            if (i == 1)
                            {
                                str1 = "Profit/Loss:";
                                str2 = pp.PieceValue.ToString("$ 0,0");
                            }

                            TextBlock tx1 = new TextBlock();
                            tx1.Text = str1;
                            grid.Children.Add(tx1);

                            TextBlock tx2 = new TextBlock();
                            tx2.Text = str2;
                            grid.Children.Add(tx2);
                            Grid.SetColumn(tx2, 1);

                            item.Content = grid;
                            listBox1.Items.Add(item);
                        }
                    }

                    if (elm is MindFusion.Charting.Wpf.Scatter)
                    {
                        // ScatterIndex gives the marker's position within its series, which
                        // selects the month; the amount row reads the line chart's data for that
                        // position.
                        Scatter scatter = elm as MindFusion.Charting.Wpf.Scatter;

                        for (int i = 0; i < 2; ++i)
                        {
                            item = new ListBoxItem();
                            item.Foreground = System.Windows.Media.Brushes.White;
                            item.FontStyle = FontStyles.Italic;

                            grid = new Grid();
                            grid.Margin = new Thickness(50, 0, 0, 0);
                            grid.ColumnDefinitions.Add(new ColumnDefinition
                                                       { Width = new GridLength(120) });
                            grid.ColumnDefinitions.Add(new ColumnDefinition());

                            string str1 = "";
                            string str2 = "";

                            if (i == 0)
                            {
                                str1 = "Month:";
                                if (scatter.ScatterIndex == 0)
                                    str2 = "'January'";
                                if (scatter.ScatterIndex == 1)
                                    str2 = "'February'";
                                if (scatter.ScatterIndex == 2)
                                    str2 = "'March'";
                                if (scatter.ScatterIndex == 3)
                                    str2 = "'April'";
                            }

                            if (i == 1)
                            {
                                str1 = "Profit/Loss:";
                                // The shown amount is the series' YData entry at the scatter's
                                // index, the value the marker is plotted at. For example, series 2
                                // at index 1 is 45000, shown as "$ 45,000".
                                str2 = ((double)(lineChart1.Series[scatter.SeriesIndex] as LineSeries).YData[scatter.ScatterIndex]).ToString("$ 0,0");
                            }

                            TextBlock tx1 = new TextBlock();
                            tx1.Text = str1;
                            grid.Children.Add(tx1);

                            TextBlock tx2 = new TextBlock();
                            tx2.Text = str2;
                            grid.Children.Add(tx2);
                            Grid.SetColumn(tx2, 1);

                            item.Content = grid;

                            listBox1.Items.Add(item);
                        }
                    }
                }

                // A 5-high empty item follows every hit element, with or without details, to
                // separate its rows from the next element's rows.
                listBox1.Items.Add(new ListBoxItem
                                    { FontWeight = FontWeights.Bold,
                                        Content = "",
                                        Height = 5 });
            }
        }

        /// <summary>
        /// Clears only the listed rows; the charts and the detailedInfo setting are left unchanged.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            listBox1.Items.Clear();
        }

        /// <summary>
        /// Takes effect from the next press; rows already listed keep their current form.
        /// </summary>
        private void checkBox1_Checked(object sender, RoutedEventArgs e)
        {
            detailedInfo = true;
        }

        /// <summary>
        /// Later hits list only header rows and spacers; detail rows already listed stay.
        /// </summary>
        private void checkBox1_Unchecked(object sender, RoutedEventArgs e)
        {
            detailedInfo = false;
        }
    }
}
