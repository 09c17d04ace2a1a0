/*
 * Builds a two-series line chart whose horizontal positions are dates. Each date is turned into an
 * OLE Automation double with ToOADate, because the series and axis ranges hold plain doubles. The
 * first series is declared in markup and takes 2011 dates on the X axis. The second is built in
 * code and takes 2012 dates on the X2 axis. Both share one Y axis, and each axis is told to show
 * its doubles as dates.
 */
using System;
using System.Windows;
using System.Windows.Media;
using MindFusion.Charting.Wpf;

namespace DateTimeValues
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            // Must run first, because lineChart1 and its first series are created from the XAML
            // markup.
            InitializeComponent();

            lineChart1.Title                        = "Profit/Loss";
            lineChart1.TitleFontSize                = 18;

            // Needs the first markup series to be a LineSeries: otherwise the as cast yields null
            // and the next line throws.
            var firstSeries = lineChart1.Series[0] as LineSeries;
            firstSeries.Strokes.Add(Brushes.Red);
            firstSeries.StrokeThickness             = 2;
            firstSeries.ScatterType                 = ScatterType.Ellipse;
            firstSeries.ScatterSize                 = 12;
            firstSeries.ScatterFills.Add(Brushes.Pink);
            firstSeries.ScatterStrokes.Add(Brushes.Red);
            firstSeries.StrokeDashArray             = new DoubleCollection(new double[] { 4, 1 });

            DateTime xDate_0 = new DateTime(2011, 03, 31);
            DateTime xDate_1 = new DateTime(2011, 04, 30);
            DateTime xDate_2 = new DateTime(2011, 05, 31);
            DateTime xDate_3 = new DateTime(2011, 06, 30);
            DateTime xDate_4 = new DateTime(2011, 07, 31);
            DateTime xDate_5 = new DateTime(2011, 08, 31);
            DateTime xDate_6 = new DateTime(2011, 09, 30);
            DateTime xDate_7 = new DateTime(2011, 10, 31);

            // Removes any X values that came from markup, so the eight dates below line up index
            // for index with the eight YData values.
            firstSeries.XData.Clear();
            firstSeries.XData.Add(xDate_0.ToOADate());
            firstSeries.XData.Add(xDate_1.ToOADate());
            firstSeries.XData.Add(xDate_2.ToOADate());
            firstSeries.XData.Add(xDate_3.ToOADate());
            firstSeries.XData.Add(xDate_4.ToOADate());
            firstSeries.XData.Add(xDate_5.ToOADate());
            firstSeries.XData.Add(xDate_6.ToOADate());
            firstSeries.XData.Add(xDate_7.ToOADate());
            firstSeries.YData = new double[] {  228, 213, -34, -56,
                                                109, -40, -69, 38 };

            // Uses the same marker size and stroke thickness as the first series, but a different
            // colour, marker shape and dash pattern, so the two years can be told apart.
            var secondSeries = new LineSeries();
            secondSeries.Strokes.Add(Brushes.Blue);
            secondSeries.StrokeThickness            = 2;
            secondSeries.ScatterType                = ScatterType.Star4;
            secondSeries.ScatterSize                = 12;
            secondSeries.ScatterFills.Add(Brushes.LightBlue);
            secondSeries.ScatterStrokes.Add(Brushes.Blue);
            secondSeries.StrokeDashArray            = new DoubleCollection(new double[] { 3, 1, 0.5, 1 });

            DateTime x2Date_0 = new DateTime(2012, 01, 15);
            DateTime x2Date_1 = new DateTime(2012, 01, 31);
            DateTime x2Date_2 = new DateTime(2012, 03, 10);
            DateTime x2Date_3 = new DateTime(2012, 03, 31);
            DateTime x2Date_4 = new DateTime(2012, 04, 10);
            DateTime x2Date_5 = new DateTime(2012, 04, 25);
            DateTime x2Date_6 = new DateTime(2012, 04, 30);
            DateTime x2Date_7 = new DateTime(2012, 05, 02);

            // Fills X2Data rather than XData, which places this series against the separate 2012
            // axis instead of the 2011 one.
            secondSeries.X2Data.Add(x2Date_0.ToOADate());
            secondSeries.X2Data.Add(x2Date_1.ToOADate());
            secondSeries.X2Data.Add(x2Date_2.ToOADate());
            secondSeries.X2Data.Add(x2Date_3.ToOADate());
            secondSeries.X2Data.Add(x2Date_4.ToOADate());
            secondSeries.X2Data.Add(x2Date_5.ToOADate());
            secondSeries.X2Data.Add(x2Date_6.ToOADate());
            secondSeries.X2Data.Add(x2Date_7.ToOADate());

            secondSeries.YData = new double[] {  128, 113, 134, 156,
                                                 -45, 109,  88, -54 };
            lineChart1.Series.Add(secondSeries);

            // Specify 2012 X2 axis settings...
            lineChart1.X2AxisSettings.ValueFormat   = ValueFormat.DateTime;

            // The range starts before the first point (January 15) and ends after the last (May
            // 2), so every marker lies inside the axis.
            DateTime startDate      = new DateTime(2012, 01, 01);
            DateTime endDate        = new DateTime(2012, 05, 07);

            lineChart1.X2AxisSettings.MinValue      = startDate.ToOADate();
            lineChart1.X2AxisSettings.MaxValue      = endDate.ToOADate();
            // Prints the full month name and a two-digit day, for example January 15.
            lineChart1.X2AxisSettings.LabelFormat   = "MMMM dd";
            lineChart1.X2AxisSettings.LabelType     = LabelType.Default;
            // OA dates count days, so the span is 127 days (2012 is a leap year), and 127 / 8
            // gives a label every 15.875 days.
            lineChart1.X2AxisSettings.Interval = (endDate.ToOADate() - startDate.ToOADate()) / 8;
            lineChart1.X2AxisSettings.LabelRotationAngle = 35;
            lineChart1.X2AxisSettings.Title         = "";
            lineChart1.X2AxisSettings.Tick          = 5;
            lineChart1.X2AxisSettings.LabelStroke   = Brushes.Blue;
            lineChart1.X2AxisSettings.TitleStroke   = Brushes.Blue;
            // Replaces the empty title set a few lines above; only the last assignment stands.
            lineChart1.X2AxisSettings.Title         = "2012";

            // Specify 2011 axis settings...
            lineChart1.XAxisSettings.ValueFormat    = ValueFormat.DateTime;

            // Reuses the two locals for the 2011 axis; the last point, October 31, sits exactly on
            // the maximum.
            startDate  = new DateTime(2011, 03, 01);
            endDate    = new DateTime(2011, 10, 31);

            lineChart1.XAxisSettings.MinValue       = startDate.ToOADate();
            lineChart1.XAxisSettings.MaxValue       = endDate.ToOADate();
            lineChart1.XAxisSettings.LabelFormat    = "MMMM dd";
            lineChart1.XAxisSettings.LabelType      = LabelType.Default;
            // March 1 to October 31 is 244 days, so 244 / 8 gives a label every 30.5 days.
            lineChart1.XAxisSettings.Interval = (endDate.ToOADate() - startDate.ToOADate()) / 8;
            lineChart1.XAxisSettings.LabelRotationAngle = 35;
            lineChart1.XAxisSettings.Title          = "";
            lineChart1.XAxisSettings.Tick           = 5;
            lineChart1.XAxisSettings.Title          = "2011";
            lineChart1.XAxisSettings.LabelStroke    = Brushes.Red;
            lineChart1.XAxisSettings.TitleStroke    = Brushes.Red;

            // Puts a Y gridline every 30 units, which covers the mixed profit and loss values of
            // both series, from −69 to 228.
            lineChart1.YAxisSettings.Interval       = 30;
            lineChart1.YAxisSettings.Title          = "USD, in Mlns.";
        }
    }
}
