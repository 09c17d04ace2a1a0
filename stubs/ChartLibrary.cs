// A plain stand-in for the chart library that every program's XAML imports (assembly and
// namespace as the XAML names them). The real library is the maker's and is not to be had; this
// file holds only the types, members and enum values that the programs use, keeps what callers
// set and hands it back, and draws nothing, so it hit-tests nothing either.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;

namespace MindFusion.Charting.Wpf
{
    public class Chart : Control
    {
        ChartSeries defaultSeries;

        public List<ChartSeries> Series { get; } = new List<ChartSeries>();
        public List<Control> Legends { get; } = new List<Control>();
        public string Title { get; set; }
        public double TitleFontSize { get; set; }
        public FontFamily TitleFontFamily { get; set; }
        public Thickness TitleMargin { get; set; }
        public Visibility TitleVisibility { get; set; }
        public Thickness PlotAreaMargin { get; set; }
        public Brush PlotAreaStroke { get; set; }
        public object DataSource { get; set; }
        public string XLabelPath { get; set; }
        public string YLabelPath { get; set; }
        public IList XLabels { get; set; }
        public IList YLabels { get; set; }
        public IList Y2Labels { get; set; }
        public AxisSettings XAxisSettings { get; } = new AxisSettings();
        public AxisSettings YAxisSettings { get; } = new AxisSettings();
        public AxisSettings X2AxisSettings { get; } = new AxisSettings();
        public AxisSettings Y2AxisSettings { get; } = new AxisSettings();
        public GridType GridType { get; set; }
        public List<Brush> GridFills { get; } = new List<Brush>();
        public List<Brush> GridStrokes { get; } = new List<Brush>();
        public Behavior Behavior { get; set; }

        /// <summary>
        /// Charts that callers read Series[0] of without adding one start with this series.
        /// </summary>
        protected void AddDefaultSeries(ChartSeries series)
        {
            series.Fills.AddRange(new Brush[] { Brushes.SteelBlue, Brushes.Orange, Brushes.SeaGreen, Brushes.Crimson, Brushes.Gold });
            defaultSeries = series;
            Series.Add(series);
        }

        public override void EndInit()
        {
            // Series declared in XAML take the place of the default one.
            if (!IsInitialized && Series.Count > 1 && Series[0] == defaultSeries)
                Series.Remove(defaultSeries);
            base.EndInit();
        }

        /// <summary>
        /// This body is empty: in the chart library this call rebuilds the drawn chart from its
        /// current settings and data, while here the values set stay stored and nothing is redrawn
        /// or recomputed.
        /// </summary>
        public void UpdateChart() { }

        /// <summary>
        /// Nothing is drawn, so nothing is hit.
        /// </summary>
        public List<ChartElement> HitTest(Point point)
        {
            return new List<ChartElement>();
        }
    }

    public class Chart3D : Chart
    {
        public double ModelWidth { get; set; }
        public double ModelHeight { get; set; }
        public double CornerRadius3D { get; set; }
        public RoundCornerType RoundCornerType { get; set; }
        public double Scale { get; set; }
        public double MeshFaceSize { get; set; }
    }

    public class BarChart : Chart
    {
        public BarChart()
        {
            AddDefaultSeries(new BarSeries { XData = new ArrayList { 1.0, 2.0, 3.0, 4.0 }, YData = new ArrayList { 20.0, 40.0, 30.0, 50.0 } });
        }
    }

    public class LineChart : Chart
    {
        public LineChart()
        {
            AddDefaultSeries(new LineSeries { XData = new ArrayList { 1.0, 2.0, 3.0, 4.0 }, YData = new ArrayList { 20.0, 40.0, 30.0, 50.0 } });
        }

        // Zooming changes only what is drawn, and the stand-in draws nothing.
        public void ZoomOut() { }
        public void ResetZoom() { }
    }

    public class PieChart : Chart
    {
        public PieChart()
        {
            AddDefaultSeries(new PieSeries { Data = new ArrayList { 10.0, 20.0, 30.0, 15.0, 25.0 } });
        }
    }

    public class RadarChart : Chart
    {
        public RadarChart()
        {
            AddDefaultSeries(new RadarSeries { Data = new ArrayList { 20.0, 40.0, 30.0, 50.0, 35.0 } });
        }

        public double MinValue { get; set; } = double.NaN;
        public double MaxValue { get; set; } = double.NaN;
        public double Interval { get; set; } = double.NaN;
        public double AngleStep { get; set; } = double.NaN;
        public double StartAngle { get; set; }
        public double InnerLabelAngle { get; set; }
        public double InnerLabelOffset { get; set; }
        public double OuterLabelOffset { get; set; }
        public InnerLabelPosition InnerLabelPosition { get; set; }
        public LabelType InnerLabelType { get; set; }
        public LabelType OuterLabelType { get; set; }
        public IList InnerLabels { get; set; }
        public IList OuterLabels { get; set; }
        public Brush OuterLabelBackground { get; set; }
        public Brush OuterLabelBorderBrush { get; set; }
        public Thickness OuterLabelBorderThickness { get; set; }
        public Brush OuterLabelForeground { get; set; }
        public DoubleCollection InnerStrokeDashArray { get; set; }
        public DoubleCollection OuterStrokeDashArray { get; set; }
        public RadarType RadarType { get; set; }
        public bool ShowScatters { get; set; }
    }

    public class BarChart3D : Chart3D
    {
        public BarType3D BarType3D { get; set; }
        public double SeriesWidth { get; set; }
        public double ModelDepth { get; set; }
        public double RotationAngle { get; set; }
        public Vector3D RotationAxis { get; set; }
        public double XOffset { get; set; }
    }

    public class PieChart3D : Chart3D
    {
        public Orientation DetachOrientation { get; set; }
        public double DoughnutThickness { get; set; }
        public PieceLayout PieceLayout { get; set; }
        public double StartAngle { get; set; }
    }

    public class SurfaceChart : Chart3D
    {
        readonly Viewport3D viewport3D = new Viewport3D();

        public AxisSettings ZAxisSettings { get; } = new AxisSettings();
        public CameraType CameraType { get; set; }
        public LightType LightType { get; set; }
        public InterpolationType InterpolationType { get; set; }
        public double InterpolationSensitivity { get; set; }
        public bool RenderBackSides { get; set; }
        public bool ShowColorMap { get; set; }
        public bool ShowSideWalls { get; set; }
        public bool ShowSurfaceColor { get; set; }
        public bool ShowWireFrame { get; set; }

        /// <summary>
        /// This returns a Viewport3D that the stub makes once and never shows or fills, so cameras,
        /// lights or children set on it change nothing on screen. In the library, this is the
        /// viewport that holds the rendered surface.
        /// </summary>
        public Viewport3D GetViewport3D()
        {
            return viewport3D;
        }
    }

    public class AxisSettings
    {
        public double MinValue { get; set; } = double.NaN;
        public double MaxValue { get; set; } = double.NaN;
        public double Interval { get; set; } = double.NaN;
        public LabelType LabelType { get; set; }
        public string LabelFormat { get; set; }
        public ValueFormat ValueFormat { get; set; }
        public double LabelRotationAngle { get; set; }
        public double LabelOffset { get; set; }
        public Brush LabelStroke { get; set; }
        public CustomLabelPosition CustomLabelPosition { get; set; }
        public string Title { get; set; }
        public double TitleFontSize { get; set; }
        public double TitleRotationAngle { get; set; }
        public double TitleOffset { get; set; }
        public Brush TitleStroke { get; set; }
        public double Tick { get; set; }
    }

    public class ChartSeries
    {
        public List<Brush> Fills { get; set; } = new List<Brush>();
        public List<Brush> Strokes { get; set; } = new List<Brush>();
        public Effect Effect { get; set; }
        public string Title { get; set; }
        public double StrokeThickness { get; set; }
        public IList XData { get; set; } = new ArrayList();
        public IList YData { get; set; } = new ArrayList();
        public IList X2Data { get; set; } = new ArrayList();
        public IList Y2Data { get; set; } = new ArrayList();
        public IList InnerLabel { get; set; }
        public LabelType InnerLabelType { get; set; }
        public IList Labels { get; set; }
        public string XDataPath { get; set; }
        public string YDataPath { get; set; }
        public List<Brush> ScatterFills { get; set; } = new List<Brush>();
        public List<Brush> ScatterStrokes { get; set; } = new List<Brush>();
        public double ScatterSize { get; set; }
        public ScatterType ScatterType { get; set; }
    }

    public class BarSeries : ChartSeries
    {
        public BarType BarType { get; set; }
        public double BarWidth { get; set; }
        public LabelType TopLabelType { get; set; }
        public IList TopLabel { get; set; }
        public PenLineJoin StrokeLineJoin { get; set; }
        public IList Progress { get; set; }
        public List<Annotation> Annotations { get; } = new List<Annotation>();
    }

    public class LineSeries : ChartSeries
    {
        public LineType LineType { get; set; }
        public DoubleCollection StrokeDashArray { get; set; }
        public double ScatterStrokeThickness { get; set; }
    }

    public class PieSeries : ChartSeries
    {
        public IList Data { get; set; } = new ArrayList();
        public IList DetachedPiecesList { get; set; } = new ArrayList();
        public IList OuterLabel { get; set; }
        public LabelType OuterLabelType { get; set; }
        public string DataPath { get; set; }
        public string InnerLabelPath { get; set; }
        public string OuterLabelPath { get; set; }
        public FontFamily LabelFontFamily { get; set; }
        public PieType PieType { get; set; }
        public double StartAngle { get; set; }
        public double InnerLabelLocation { get; set; }
        public double OuterLabelOffset { get; set; }
        public double DoughnutThickness { get; set; }
    }

    public class RadarSeries : ChartSeries
    {
        public IList Data { get; set; } = new ArrayList();
        public IList Angles { get; set; }
        public RadarStyle RadarStyle { get; set; }
        public LabelType LabelType { get; set; }
        public double LabelOffset { get; set; }
        public Brush LabelBackground { get; set; }
        public Brush LabelBorderBrush { get; set; }
        public Brush LabelForeground { get; set; }
    }

    public class SurfaceSeries : ChartSeries
    {
        public IList ZData { get; set; } = new ArrayList();
    }

    public class Annotation
    {
        public int Index { get; set; }
        public string Label { get; set; }
        public double Value { get; set; }
        public AnnotationType AnnotationType { get; set; }
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
        public double Size { get; set; }
        public double StrokeThickness { get; set; }
    }

    public class SeriesLegend : ItemsControl
    {
        public IList BrushesSource { get; set; }
        public IList LabelsSource { get; set; }
        public CornerRadius CornerRadius { get; set; }
    }

    /// <summary>
    /// Callers only dock legends with SetDock.
    /// </summary>
    public class LayoutPanel : DockPanel { }

    /// <summary>
    /// What HitTest returns; the stand-in draws nothing, so none are made.
    /// </summary>
    public class ChartElement
    {
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
    }

    public class Bar : ChartElement
    {
        public double Value { get; set; }
        public int BarIndex { get; set; }
        public int SeriesIndex { get; set; }
    }

    public class Line : ChartElement
    {
        public List<Point> Points { get; } = new List<Point>();
        public List<Point> DataPoints { get; } = new List<Point>();
    }

    public class PiePiece : ChartElement
    {
        public int PieceIndex { get; set; }
        public double PieceValue { get; set; }
    }

    public class Scatter : ChartElement
    {
        public int ScatterIndex { get; set; }
        public int SeriesIndex { get; set; }
    }

    public enum AnnotationType { Circle, Ellipse, Heart, Line, Star, TriangleUp }
    public enum BarType { Cylinder, Deflated, Grouped, Horizontal, HorizontalCylinder, HorizontalDeflated, HorizontalInflated, Inflated, MapNormalized, Overlap, OverlapNormalized, Regrouped, StackedHorizontal, Vertical }
    public enum BarType3D { Cone, Cube, Cylinder, Grouped, MapNormalized, Overlap3D, Overlap3DNormalized, Rectangle, Regrouped, RoundCorner, Square, Stacked3D, TypeCylinder, TypeCylinderHor, TypeEllipsoid, TypeEllipsoidHor, TypeRectPrism, TypeRectPrismHor }
    public enum Behavior { None, Both, DragAxes, HorizontalScroll, VerticalScroll, ZoomY }
    public enum CameraType { Orthogonal, Orthographic, Perspective }
    public enum CustomLabelPosition { Averaged, Between, OnGridline }
    [Flags]
    public enum GridType { None = 0, Vertical = 1, Horizontal = 2, Both = 3 }
    public enum InnerLabelPosition { AboveInnerAxis, BelowInnerAxis, Hidden }
    public enum InterpolationType { None, Discrete, Smooth }
    public enum LabelType { Absolute, Auto, AutoScale, AutoValue, AutoValues, Axis, Both, ChartData, Custom, CustomText, Data, DataInPercents, DataPath, DataWithPercents, Default, Format, Index, IndexBased, InnerOutward, Inside, Label, None, NotSet, Numeric, OuterOutward, Outside, Path, Percent, Percents, Progression, Series, ShowValue, Time, UserLabel, Value, Values, WholeNumbers, YNumeric, YValue }
    public enum LightType { Directional, Global, Point, Shadows }
    public enum LineType { Bezier, Line, Polyline, Simple, Smooth, Solid, Spline, Stepped }
    public enum PieceLayout { Partitioned, Spread, Stacked, Sunburst }
    public enum PieType { Doughnut_Style1, Pie, Pie3D, PieDoughnut }
    public enum RadarStyle { Area, Circle, Line, Square, Surface, Triangle }
    public enum RadarType { Closed, Mesh, Pie }
    public enum RoundCornerType { All, Edge, Exponential, Linear, Logarithmic, Radical, SizeInX, SizeInY }
    public enum ScatterType { None, Circle, Cross, Diamond, Ellipse, Rectangle, RotatedSquare, Square, Star, Star4, Triangle, VEllipse }
    public enum ValueFormat { DateTime }
}
