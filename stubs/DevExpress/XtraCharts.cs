// Stand-in for DevExpress XtraCharts (DevExpress is not served by any registry), a chart renderer: it holds the
// titles, series, their DataSource and data members and the settings the designer code makes, and draws nothing.
// Only the types and members that elvarenAdmin uses.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// These enums hold only some of DevExpress's members; for example, AxisAlignment has no Far
    /// here, although DevExpress has one.
    /// </summary>
    public enum AxisAlignment { Near, Zero }
    public enum FillMode { Empty, Hatch }
    public enum FillMode3D { Empty, Gradient }
    public enum LegendAlignmentHorizontal { Right, Left }
    public enum LegendAlignmentVertical { Top, TopOutside }
    public enum LegendDirection { TopToBottom, LeftToRight }
    public enum MarkerKind { Square, Hexagon }
    public enum NumericFormat { General, Percent }
    public enum PaletteScaleMode { Repeat }
    public enum PointView { Values, ArgumentAndValues }
    public enum ScaleType { Qualitative, Numerical }

    /// <summary>The chart elements that the designer code initializes through ISupportInitialize.</summary>
    public class ChartElement : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Shadow
    {
        public bool Visible { get; set; }
        public Color Color { get; set; }
    }

    public class RectangleBorder : Shadow
    {
    }

    public class FillOptionsBase
    {
    }

    public class HatchFillOptions : FillOptionsBase
    {
        public HatchStyle HatchStyle { get; set; }
    }

    public class PolygonGradientFillOptions : FillOptionsBase
    {
    }

    public class FillStyle
    {
        public FillMode FillMode { get; set; }
        public FillOptionsBase Options { get; set; }
    }

    public class FillStyle3D
    {
        public FillMode3D FillMode { get; set; }
        public FillOptionsBase Options { get; set; }
    }

    public class Legend
    {
        public bool Visible { get; set; } = true;
        public bool Antialiasing { get; set; }
        public bool EquallySpacedItems { get; set; }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public LegendDirection Direction { get; set; }
        public Size MarkerSize { get; set; }
        public RectangleBorder Border { get; } = new RectangleBorder();
        public Shadow Shadow { get; } = new Shadow();
        public FillStyle FillStyle { get; } = new FillStyle();
    }

    public class AxisRange
    {
        public bool SideMarginsEnabled { get; set; }
    }

    public class AxisLabel
    {
        public bool Staggered { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
    }

    public class GridLines
    {
        public bool Visible { get; set; }
        public bool MinorVisible { get; set; }
    }

    public class Axis
    {
        public AxisAlignment Alignment { get; set; }
        public bool Interlaced { get; set; }
        public AxisRange Range { get; } = new AxisRange();
        public AxisLabel Label { get; } = new AxisLabel();
        public GridLines GridLines { get; } = new GridLines();
    }

    public class Diagram : ChartElement
    {
    }

    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Shadow Shadow { get; } = new Shadow();
    }

    public class RadarDiagram : Diagram
    {
        public Axis AxisY { get; } = new Axis();
    }

    public class SimpleDiagram3D : Diagram
    {
        public bool RuntimeRotation { get; set; }
        public bool RuntimeZooming { get; set; }
        public bool RuntimeScrolling { get; set; }
        public string RotationMatrixSerializable { get; set; }
    }

    public class SeriesLabelBase : ChartElement
    {
        public string HiddenSerializableString { get; set; }
        public bool Visible { get; set; } = true;
        public Color TextColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public RectangleBorder Border { get; } = new RectangleBorder();
    }

    public class SideBySideBarSeriesLabel : SeriesLabelBase { }
    public class Pie3DSeriesLabel : SeriesLabelBase { }
    public class RadarPointSeriesLabel : SeriesLabelBase { }

    public class MarkerOptions
    {
        public MarkerKind Kind { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
    }

    public class LineStyle
    {
        public int Thickness { get; set; }
    }

    public class SeriesViewBase : ChartElement
    {
        public Color Color { get; set; }
    }

    public class LineSeriesView : SeriesViewBase
    {
        public bool ColorEach { get; set; }
        public LineStyle LineStyle { get; } = new LineStyle();
        public MarkerOptions LineMarkerOptions { get; } = new MarkerOptions();
    }

    public class AreaSeriesView : SeriesViewBase { }
    public class RadarLineSeriesView : SeriesViewBase { }

    public class RadarAreaSeriesView : SeriesViewBase
    {
        public byte Transparency { get; set; }
        public Shadow Shadow { get; } = new Shadow();
        public MarkerOptions MarkerOptions { get; } = new MarkerOptions();
    }

    public class Pie3DSeriesView : SeriesViewBase
    {
        public FillStyle3D PieFillStyle { get; } = new FillStyle3D();
    }

    public class NumericOptions
    {
        public NumericFormat Format { get; set; }
        public int Precision { get; set; }
    }

    public class PercentOptions
    {
        public bool ValueAsPercent { get; set; }
    }

    public class PointOptions
    {
        public string HiddenSerializableString { get; set; }
        public PointView PointView { get; set; }
        public NumericOptions ValueNumericOptions { get; } = new NumericOptions();
    }

    public class PiePointOptions : PointOptions
    {
        public PercentOptions PercentOptions { get; } = new PercentOptions();
    }

    /// <summary>A series bound to DataSource: the argument from ArgumentDataMember, the values from ValueDataMembers.</summary>
    public class Series : ChartElement
    {
        public string Name { get; set; }
        public SeriesLabelBase Label { get; set; }
        public SeriesViewBase View { get; set; }
        public PointOptions PointOptions { get; set; }
        public string PointOptionsTypeName { get; set; }
        public ScaleType ArgumentScaleType { get; set; }
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; }
        public List<string> ValueDataMembers { get; } = new List<string>();
        public List<object> Points { get; } = new List<object>();
    }

    public class ChartTitle
    {
        public string Text { get; set; }
    }

    public class PaletteEntry
    {
        public PaletteEntry(Color color, Color color2)
        {
            Color = color;
            Color2 = color2;
        }

        public Color Color { get; }
        public Color Color2 { get; }
    }

    public class Palette
    {
        public Palette(string name, PaletteScaleMode scaleMode, PaletteEntry[] entries)
        {
            Name = name;
            ScaleMode = scaleMode;
            Entries = entries;
        }

        public string Name { get; }
        public PaletteScaleMode ScaleMode { get; }
        public PaletteEntry[] Entries { get; }
    }

    /// <summary>
    /// This stub has no painting code and renders nothing, unlike DevExpress, which draws the
    /// series, titles and legend from these settings.
    /// </summary>
    public class ChartControl : Control, ISupportInitialize
    {
        public string AppearanceName { get; set; }
        public string PaletteName { get; set; }
        public int PaletteBaseColorNumber { get; set; }
        public bool RuntimeSelection { get; set; }
        public Diagram Diagram { get; set; }
        public Legend Legend { get; } = new Legend();
        /// <summary>
        /// PaletteName is never looked up in PaletteRepository here, unlike DevExpress, which
        /// colours the series with the named palette.
        /// </summary>
        public Dictionary<string, Palette> PaletteRepository { get; } = new Dictionary<string, Palette>();
        public List<Series> Series { get; } = new List<Series>();
        public Series SeriesTemplate { get; } = new Series();
        public List<ChartTitle> Titles { get; } = new List<ChartTitle>();

        public Series[] SeriesSerializable
        {
            get { return Series.ToArray(); }
            set { Series.Clear(); Series.AddRange(value); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
