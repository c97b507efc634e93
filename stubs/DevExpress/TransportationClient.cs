// Stand-in for DevExpress (not served), for 204 (transportation client): the bar link container, the text editors'
// BeforeShowMenu event, the editors' string localizer, and the XtraReports formatting rules and bar code control that
// the label report designer files set up. Each holds what is set on it; nothing is laid out or drawn.
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    /// <summary>An item that shows the links it holds (here as a drop-down, like BarSubItem).</summary>
    public class BarLinkContainerItem : BarSubItem
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class BeforeShowMenuEventArgs : EventArgs
    {
        public BeforeShowMenuEventArgs(DXPopupMenu menu)
        {
            Menu = menu;
        }

        /// <summary>The context menu about to be shown; handlers add or remove its items.</summary>
        public DXPopupMenu Menu { get; private set; }
    }

    public delegate void BeforeShowMenuEventHandler(object sender, BeforeShowMenuEventArgs e);

    /// <summary>The strings the editors show; an application replaces them by setting <see cref="Active"/> to its own localizer.</summary>
    public enum StringId
    {
        PictureEditOpenFileFilter,
        PictureEditSaveFileFilter,
        PictureEditOpenFileTitle,
        PictureEditSaveFileTitle
    }

    public class Localizer
    {
        private static Localizer s_Active = new Localizer();

        public static Localizer Active
        {
            get { return s_Active; }
            set { s_Active = value ?? new Localizer(); }
        }

        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.PictureEditOpenFileFilter:
                case StringId.PictureEditSaveFileFilter:
                    return "Bitmap Files (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg;*.jpeg)|*.jpg;*.jpeg|Portable Network Graphics (*.png)|*.png|All Files (*.*)|*.*";
                case StringId.PictureEditOpenFileTitle:
                    return "Open";
                case StringId.PictureEditSaveFileTitle:
                    return "Save As";
                default:
                    return id.ToString();
            }
        }
    }
}

namespace DevExpress.XtraPrinting.BarCode
{
    public abstract class BarCodeGeneratorBase
    {
    }

    public class Code128Generator : BarCodeGeneratorBase
    {
        public Code128Charset CharacterSet { get; set; }
    }

    public enum Code128Charset
    {
        CharsetAuto,
        CharsetA,
        CharsetB,
        CharsetC
    }
}

namespace DevExpress.XtraReports.UI
{
    public class FormattingRuleFormatting
    {
        public DefaultBoolean Visible { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>A rule that changes the formatting of the controls it is added to where its condition holds.</summary>
    public class FormattingRule
    {
        public FormattingRule()
        {
            Formatting = new FormattingRuleFormatting();
        }

        public string Name { get; set; }

        public string Condition { get; set; }

        public object DataSource { get; set; }

        public string DataMember { get; set; }

        public FormattingRuleFormatting Formatting { get; private set; }
    }

    public class FormattingRuleCollection : List<FormattingRule>
    {
    }

    public partial class XRControl
    {
        private readonly FormattingRuleCollection m_FormattingRules = new FormattingRuleCollection();

        public FormattingRuleCollection FormattingRules
        {
            get { return m_FormattingRules; }
        }
    }

    public partial class XtraReport
    {
        private readonly FormattingRuleCollection m_FormattingRuleSheet = new FormattingRuleCollection();

        public FormattingRuleCollection FormattingRuleSheet
        {
            get { return m_FormattingRuleSheet; }
        }
    }

    public class XRBarCode : XRControl
    {
        public DevExpress.XtraPrinting.BarCode.BarCodeGeneratorBase Symbology { get; set; }

        public float Module { get; set; }

        public bool AutoModule { get; set; }

        public bool ShowText { get; set; } = true;
    }
}

namespace DevExpress.XtraPrinting
{
    public enum ColumnLayout
    {
        DownThenAcross,
        AcrossThenDown
    }
}

namespace DevExpress.XtraReports.UI
{
    public enum MultiColumnMode
    {
        None,
        UseColumnCount,
        UseColumnWidth
    }

    /// <summary>How a detail band lays its rows out in columns (held; nothing is laid out here).</summary>
    public class MultiColumn
    {
        public MultiColumnMode Mode { get; set; }

        public int ColumnCount { get; set; } = 1;

        public float ColumnWidth { get; set; }

        public float ColumnSpacing { get; set; }

        public DevExpress.XtraPrinting.ColumnLayout Layout { get; set; }
    }

    public partial class XtraReport
    {
        /// <summary>Shows the report in a preview window: here the document is created (no page is laid out) and no window opens.</summary>
        public void ShowPreview()
        {
            CreateDocument();
        }

        /// <summary>Closes the preview window that ShowPreview would open (there is none here).</summary>
        public void ClosePreview()
        {
        }
    }
}
