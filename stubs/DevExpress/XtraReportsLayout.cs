// Stand-in for DevExpress XtraReports / XtraPrinting (not served): the layout types that report designer files set up
// (bands, labels, lines, tables, pictures, page info, rich text, bindings, padding, points). Each control holds what is
// set on it and the controls, rows, cells, bands and bindings added to it; nothing is laid out or drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }

        public float Y { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
            Dpi = dpi;
        }

        public int Left { get; set; }

        public int Right { get; set; }

        public int Top { get; set; }

        public int Bottom { get; set; }

        public float Dpi { get; set; }
    }

    public enum TextAlignment
    {
        TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight
    }

    public enum ImageSizeMode
    {
        Normal, StretchImage, ZoomImage, AutoSize, CenterImage, Squeeze
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;

    public enum LineDirection { Horizontal, Vertical, Slant, BackSlant }

    [Flags]
    public enum VerticalAnchorStyles { None = 0, Top = 1, Bottom = 2, Both = Top | Bottom }

    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter, Pixels }

    public enum PageBreak { None, BeforeBand, AfterBand, BeforeBandExceptFirstEntry, AfterBandExceptLastEntry }

    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
        }

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
            : this(propertyName, dataSource, dataMember)
        {
            FormatString = formatString;
        }

        /// <summary>The format the bound value is shown with ("{0:…}"), or empty.</summary>
        public string FormatString { get; private set; }

        public string PropertyName { get; private set; }

        public object DataSource { get; private set; }

        public string DataMember { get; private set; }
    }

    public class XRItemCollection<T> : List<T>
    {
        public void AddRange(T[] items)
        {
            base.AddRange(items);
        }
    }

    public class XRBindingCollection : XRItemCollection<XRBinding>
    {
        public XRBinding Add(string propertyName, object dataSource, string dataMember)
        {
            var binding = new XRBinding(propertyName, dataSource, dataMember);
            Add(binding);
            return binding;
        }
    }

    public class StylePriority
    {
        public bool UseFont { get; set; }

        public bool UseTextAlignment { get; set; }

        public bool UsePadding { get; set; }

        public bool UseBackColor { get; set; }

        public bool UseBorders { get; set; }

        public bool UseForeColor { get; set; }

        public bool UseBorderWidth { get; set; }
    }

    public class XRControlScripts
    {
        public string OnPrintOnPage { get; set; }
    }

    public partial class XRControl
    {
        private SizeF m_SizeF;

        public XRControl()
        {
            Controls = new XRItemCollection<XRControl>();
            DataBindings = new XRBindingCollection();
            StylePriority = new StylePriority();
            Scripts = new XRControlScripts();
        }

        public string Name { get; set; }

        public string Text { get; set; }

        public Font Font { get; set; }

        public float Dpi { get; set; }

        public PointFloat LocationFloat { get; set; }

        public SizeF SizeF
        {
            get { return m_SizeF; }
            set { m_SizeF = value; }
        }

        public float HeightF
        {
            get { return m_SizeF.Height; }
            set { m_SizeF.Height = value; }
        }

        public float WidthF
        {
            get { return m_SizeF.Width; }
            set { m_SizeF.Width = value; }
        }

        public PaddingInfo Padding { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public bool CanGrow { get; set; }

        public bool CanShrink { get; set; }

        public bool WordWrap { get; set; }

        public VerticalAnchorStyles AnchorVertical { get; set; }

        public StylePriority StylePriority { get; private set; }

        public float BorderWidth { get; set; }

        public XRControlScripts Scripts { get; private set; }

        public XRItemCollection<XRControl> Controls { get; private set; }

        public XRBindingCollection DataBindings { get; private set; }
    }

    public class Band : XRControl
    {
        public PageBreak PageBreak { get; set; }
    }

    public class DetailBand : Band
    {
        public MultiColumn MultiColumn { get; } = new MultiColumn();
    }

    public class TopMarginBand : Band
    {
    }

    public class BottomMarginBand : Band
    {
    }

    public class PageHeaderBand : Band
    {
    }

    public class PageFooterBand : Band
    {
    }

    public class ReportHeaderBand : Band
    {
    }

    public class GroupHeaderBand : Band
    {
        public int Level { get; set; }

        public bool RepeatEveryPage { get; set; }
    }

    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow()
        {
            Cells = new XRItemCollection<XRTableCell>();
        }

        public XRItemCollection<XRTableCell> Cells { get; private set; }

        public double Weight { get; set; }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable()
        {
            Rows = new XRItemCollection<XRTableRow>();
        }

        public XRItemCollection<XRTableRow> Rows { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XRLine : XRControl
    {
        public LineDirection LineDirection { get; set; }

        public DashStyle LineStyle { get; set; }

        public int LineWidth { get; set; }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }

        public ImageSizeMode Sizing { get; set; }
    }

    public class XRPageInfo : XRLabel
    {
        public string Format { get; set; }
    }

    public class XRRichText : XRLabel
    {
        public string SerializableRtfString { get; set; }
    }

    public class XtraReportDesignerOptions
    {
        public bool ShowExportWarnings { get; set; }
    }

    public partial class XtraReport : ISupportInitialize
    {
        private readonly XRItemCollection<Band> m_Bands = new XRItemCollection<Band>();
        private readonly XtraReportDesignerOptions m_DesignerOptions = new XtraReportDesignerOptions();

        public XRItemCollection<Band> Bands
        {
            get { return m_Bands; }
        }

        public XtraReportDesignerOptions DesignerOptions
        {
            get { return m_DesignerOptions; }
        }

        public bool Landscape { get; set; }

        public Margins Margins { get; set; }

        public int PageHeight { get; set; }

        public int PageWidth { get; set; }

        public PaperKind PaperKind { get; set; }

        public ReportUnit ReportUnit { get; set; }

        public string ScriptsSource { get; set; }

        public float SnapGridSize { get; set; }

        public bool SnapToGrid { get; set; }

        public string Version { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
