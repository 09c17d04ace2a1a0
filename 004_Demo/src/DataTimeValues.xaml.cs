/*
 * Builds a line chart of twelve monthly values for 2012 entirely in code when the control is
 * created. Two smooth line series share the same X positions, which are the first day of each
 * month converted to OLE Automation date numbers. Each series takes one stroke and one fill from
 * the shared gradient palettes, so its line, area and markers match. The X axis is clamped to the
 * first and last of those dates and labelled as dates, while the secondary Y axis shows custom
 * text labels computed as centimetre equivalents of 20-inch steps.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Controls;
using MindFusion.Charting.Wpf;

#endregion

namespace Demo {
    public partial class DataTimeValues : UserControl {
        public DataTimeValues() {
            InitializeComponent();

            // Removes any series already present so that only the two built below are shown.
            lineChart1.Series.Clear();

            // Placeholders only: the first loop overwrites both, with 1 January at i == 0 and with
            // 1 December at i == 11.
            var monthStart = DateTime.MinValue;
            var monthEnd = DateTime.MinValue;

            var fills = Utilities.GetGradientFills();
            var strokes = Utilities.GetGradientStrokes();

            var serie = new LineSeries();
            serie.LineType = LineType.Smooth;
            serie.Strokes.Add(strokes[3]);
            serie.Fills.Add(fills[3]);
            serie.ScatterType = ScatterType.Circle;
            serie.ScatterSize = 12;
            serie.ScatterFills.Add(fills[3]);
            serie.ScatterStrokes.Add(strokes[3]);
            serie.YData = new double[] {228, 213, 34, 56, 109, 40, 69, 38, 48, 111, 95, 73};
            serie.Y2Data = new double[] {128, 113, 134, 156, 45, 109, 88, 54, 57, 81, 142, 123};
            for (var i = 0; i < 12; ++i) {
                var date = new DateTime(2012, i + 1, 1);
                // ToOADate turns the date into a day count, so the X axis range and interval set
                // below are measured in days.
                serie.XData.Add(date.ToOADate());

                if (i == 0) monthStart = date;
                if (i == 11) monthEnd = date;
            }

            lineChart1.Series.Add(serie);

            var serie1 = new LineSeries();
            serie1.LineType = LineType.Smooth;
            serie1.Strokes.Add(strokes[2]);
            serie1.Fills.Add(fills[2]);
            serie1.ScatterType = ScatterType.Rectangle;
            serie1.ScatterSize = 12;
            serie1.ScatterFills.Add(fills[2]);
            serie1.ScatterStrokes.Add(strokes[2]);
            serie1.YData = new double[] {128, 113, 134, 156, 45, 109, 88, 54, 57, 81, 142, 123};
            serie1.Y2Data = new double[] {128, 113, 134, 156, 45, 109, 88, 54, 57, 81, 142, 123};
            for (var i = 0; i < 12; ++i) {
                var date = new DateTime(2012, i + 1, 1);
                serie1.XData.Add(date.ToOADate());
            }

            lineChart1.Series.Add(serie1);

            lineChart1.XAxisSettings.ValueFormat = ValueFormat.DateTime;
            lineChart1.XAxisSettings.MinValue = monthStart.ToOADate();
            lineChart1.XAxisSettings.MaxValue = monthEnd.ToOADate();
            lineChart1.XAxisSettings.LabelFormat = "MMMM dd";
            lineChart1.XAxisSettings.LabelType = LabelType.AutoScale;
            // Splits the span into eight steps: 1 January to 1 December 2012 is 335 days, so the
            // interval is 41.875 days.
            lineChart1.XAxisSettings.Interval = (monthEnd.ToOADate() - monthStart.ToOADate()) / 8;
            lineChart1.XAxisSettings.LabelRotationAngle = 35;
            lineChart1.XAxisSettings.Title = "";
            lineChart1.XAxisSettings.Tick = 5;
            lineChart1.XAxisSettings.Title = "2012";
            lineChart1.YAxisSettings.Title = "(inches)";
            lineChart1.Y2AxisSettings.Title = "(santimeters)";
            var labels = new List<string>();
            // Each label is the inch value i * 20 converted to centimetres, so i = 1 gives 50.8
            // and i = 19 gives 965.2.
            for (var i = 0; i < 20; ++i) labels.Add((i * 20 * 2.54).ToString());
            lineChart1.Y2Labels = labels;
            lineChart1.Y2AxisSettings.LabelType = LabelType.CustomText;
            lineChart1.Y2AxisSettings.CustomLabelPosition = CustomLabelPosition.Averaged;
            lineChart1.Y2AxisSettings.MaxValue = 360;
            lineChart1.Y2AxisSettings.MinValue = 0;
            lineChart1.Y2AxisSettings.Interval = 20;

            lineChart1.Title = "Monthly rainfall and averages";
            lineChart1.TitleFontSize = 18;
        }
    }
}
