// Stand-in for DevExpress.XtraEditors (DevExpress editors): buttons, panels and lists, as the WinForms controls they are
// closest to.
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
  public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

  public class SimpleButton : Button {
    readonly ToolTip toolTip = new ToolTip();
    string toolTipText;
    /// <summary>The text shown when the pointer rests on the button.</summary>
    public string ToolTip { get { return toolTipText; } set { toolTipText = value; toolTip.SetToolTip(this, value); } }
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    /// <summary>The button's border: flat for the flat and borderless styles.</summary>
    public DevExpress.XtraEditors.Controls.BorderStyles ButtonStyle { get { return buttonStyle; } set { buttonStyle = value; FlatStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder || value == DevExpress.XtraEditors.Controls.BorderStyles.Flat || value == DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat ? FlatStyle.Flat : FlatStyle.Standard; } }
    DevExpress.XtraEditors.Controls.BorderStyles buttonStyle;
    public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get { return ButtonStyle; } set { ButtonStyle = value; } }
    ImageLocation imageLocation;
    /// <summary>Where the image stands on the button (Default: the button's own alignment).</summary>
    public ImageLocation ImageLocation {
      get { return imageLocation; }
      set { imageLocation = value; if (value != ImageLocation.Default) ImageAlign = (System.Drawing.ContentAlignment)System.Enum.Parse(typeof(System.Drawing.ContentAlignment), value.ToString()); }
    }
  }

  /// <summary>One of the two panels of a SplitContainerControl.</summary>
  public class SplitGroupPanel : Panel {
  }

  /// <summary>A combo box editor (DevExpress keeps its most recently used values; not kept here).</summary>
  public class MRUEdit : ComboBoxEdit {
  }

  public class BaseListBoxControl : ListBox {
  }
}
