/*
 * Builds a MindFusion WPF bar chart as a weekly schedule, with horizontal bars on an hour axis
 * from 9 to 19, one bar per weekday, and markers for events within each day. The constructor does
 * all the work once, in order. The generated InitializeComponent creates barChart1, then the code
 * sets the axis ranges and labels, and then it gives the first series its data, colours and
 * annotations. Each annotation's Index picks a bar by position and its Value places it on the hour
 * axis, so labels, bar data and annotation values must share the same units.
 */
using System.Windows;
using System.Windows.Media;

namespace BarAnnotations
{
    public partial class AnnotationsWindow : Window
    {
        public AnnotationsWindow()
        {
            // barChart1 is created by this call, so every line below must come after it or it
            // would touch a null field.
            InitializeComponent();

            barChart1.TitleFontSize = 18;

            barChart1.GridType = MindFusion.Charting.Wpf.GridType.Both;
            barChart1.PlotAreaStroke = Brushes.LightGray;

            barChart1.XAxisSettings.LabelType = MindFusion.Charting.Wpf.LabelType.Custom;
            barChart1.XAxisSettings.CustomLabelPosition = MindFusion.Charting.Wpf.CustomLabelPosition.Between;
            // Min 9, max 19 and interval 1 give eleven ticks, one for each of the eleven XLabels
            // set below, so widening the range needs more labels.
            barChart1.XAxisSettings.MinValue = 9;
            barChart1.XAxisSettings.MaxValue = 19;
            barChart1.XAxisSettings.Interval = 1;

            barChart1.XAxisSettings.Title = "Hour";
            barChart1.XAxisSettings.TitleFontSize = 14;

            barChart1.YAxisSettings.MinValue = 0;
            barChart1.YAxisSettings.MaxValue = 5;
            barChart1.YAxisSettings.Interval = 1;
            barChart1.YAxisSettings.LabelType = MindFusion.Charting.Wpf.LabelType.Custom;
            // There are five names here for the five YData values, 1 to 5, set below.
            barChart1.YLabels = new string[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday" };
            barChart1.YAxisSettings.Title = "";

            barChart1.XAxisSettings.LabelType = MindFusion.Charting.Wpf.LabelType.Custom;
            barChart1.XLabels = new string[]
                    {
                        "9:00", "10:00", "11:00", "12:00", "13:00", "14:00",
                        "15:00", "16:00", "17:00", "18:00", "19:00"
                    };

            // first series - bars

            MindFusion.Charting.Wpf.BarSeries bars =
                barChart1.Series[0] as MindFusion.Charting.Wpf.BarSeries;

            // The chart's first series must be a BarSeries, otherwise the as cast yields null and
            // this line throws NullReferenceException. Each XData value is the hour-axis value of
            // one day's bar, for example 14.3 for the third bar, Wednesday.
            bars.XData = new double[] { 11, 16, 14.3, 12.3, 17 };
            bars.YData = new double[] { 1, 2, 3, 4, 5 };

            // Because the bars are horizontal, XData sets each bar's extent along the hour axis
            // and YData picks its row.
            bars.BarType = MindFusion.Charting.Wpf.BarType.Horizontal;

            // Clearing first leaves only the five brushes added here, the same count as the data
            // points, instead of appending them to whatever the series already held.
            bars.Fills.Clear();
            bars.Fills.Add(new SolidColorBrush(Color.FromRgb(188, 255, 188)));
            bars.Fills.Add(new SolidColorBrush(Color.FromRgb(255, 255, 128)));
            bars.Fills.Add(new SolidColorBrush(Color.FromRgb(235, 181, 235)));
            bars.Fills.Add(new SolidColorBrush(Color.FromRgb(255, 167, 167)));
            bars.Fills.Add(new SolidColorBrush(Color.FromRgb(193, 193, 255)));

            bars.Strokes.Clear();
            bars.Strokes.Add(new SolidColorBrush(Color.FromRgb(165, 232, 165)));
            bars.Strokes.Add(new SolidColorBrush(Color.FromRgb(235, 235, 108)));
            bars.Strokes.Add(new SolidColorBrush(Color.FromRgb(215, 161, 215)));
            bars.Strokes.Add(new SolidColorBrush(Color.FromRgb(235, 147, 147)));
            bars.Strokes.Add(new SolidColorBrush(Color.FromRgb(173, 173, 235)));


            // second series - annotations

            MindFusion.Charting.Wpf.Annotation annotation = new MindFusion.Charting.Wpf.Annotation();
            // Index is a zero-based position in the bar data, so 0 is the Monday bar, and Value 10
            // sits on the 10:00 tick.
            annotation.Index = 0;
            annotation.Label = "Break";
            annotation.Value = 10;
            annotation.AnnotationType = MindFusion.Charting.Wpf.AnnotationType.Circle;
            annotation.Fill = Brushes.Green;
            annotation.Stroke = Brushes.Green;
            bars.Annotations.Add(annotation);

            annotation = new MindFusion.Charting.Wpf.Annotation();
            annotation.Index = 1;
            annotation.Label = "Lunch";
            annotation.Value = 12;
            // Line and triangle annotations here set only Stroke, and Fill appears only on
            // circles, though not on every circle.
            annotation.AnnotationType = MindFusion.Charting.Wpf.AnnotationType.Line;
            annotation.Stroke = Brushes.Orange;
            bars.Annotations.Add(annotation);

            annotation = new MindFusion.Charting.Wpf.Annotation();
            // Several annotations may share an Index. This one and Lunch above both sit on
            // Tuesday.
            annotation.Index = 1;
            annotation.Label = "Snack";
            annotation.Value = 15;
            annotation.AnnotationType = MindFusion.Charting.Wpf.AnnotationType.Circle;
            annotation.Fill = Brushes.Orange;
            annotation.Stroke = Brushes.Orange;
            // Size is set on only some annotations, and the rest keep the library default.
            annotation.Size = 10;
            bars.Annotations.Add(annotation);

            annotation = new MindFusion.Charting.Wpf.Annotation();
            annotation.Index = 2;
            annotation.Label = "Meeting";
            // Value is in hours, so 11.3 lies three tenths of an hour past 11:00, not at 11:30.
            annotation.Value = 11.3;
            annotation.AnnotationType = MindFusion.Charting.Wpf.AnnotationType.Line;
            annotation.Stroke = Brushes.Purple;
            bars.Annotations.Add(annotation);

            annotation = new MindFusion.Charting.Wpf.Annotation();
            annotation.Index = 2;
            annotation.Label = "? Call";
            annotation.Value = 13.3;
            annotation.AnnotationType = MindFusion.Charting.Wpf.AnnotationType.TriangleUp;
            annotation.Stroke = Brushes.Purple;
            bars.Annotations.Add(annotation);

            annotation = new MindFusion.Charting.Wpf.Annotation();
            annotation.Index = 3;
            annotation.Label = "Interview";
            annotation.Value = 11;
            annotation.AnnotationType = MindFusion.Charting.Wpf.AnnotationType.Circle;
            annotation.Stroke = Brushes.DarkRed;
            annotation.Size = 7;
            bars.Annotations.Add(annotation);

            annotation = new MindFusion.Charting.Wpf.Annotation();
            // Index 4 is the last bar, Friday, which carries three annotations at 10, 13 and 16.
            annotation.Index = 4;
            annotation.Label = "Conference";
            annotation.Value = 10;
            annotation.AnnotationType = MindFusion.Charting.Wpf.AnnotationType.Circle;
            annotation.Stroke = Brushes.Blue;
            annotation.Fill = Brushes.LightBlue;
            annotation.Size = 8;
            bars.Annotations.Add(annotation);

            annotation = new MindFusion.Charting.Wpf.Annotation();
            annotation.Index = 4;
            annotation.Label = "[Pause]";
            annotation.Value = 13;
            annotation.AnnotationType = MindFusion.Charting.Wpf.AnnotationType.TriangleUp;
            annotation.Stroke = Brushes.Blue;
            bars.Annotations.Add(annotation);

            annotation = new MindFusion.Charting.Wpf.Annotation();
            annotation.Index = 4;
            annotation.Label = "Wrap Up";
            annotation.Value = 16;
            annotation.AnnotationType = MindFusion.Charting.Wpf.AnnotationType.Line;
            annotation.Stroke = Brushes.Blue;
            annotation.Size = 7;
            bars.Annotations.Add(annotation);
        }
    }
}
