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
    DevExpress.Utils.SuperToolTip superTip;
    /// <summary>The rich tool tip (for 129): shown as the button's plain tool tip text.</summary>
    public DevExpress.Utils.SuperToolTip SuperTip { get { return superTip; } set { superTip = value; ToolTip = value == null ? null : value.ToString(); } }
    /// <summary>The controller that shows the button's tool tip (the button's own tip is shown either way here).</summary>
    public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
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
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
  }

  public enum SplitFixedPanel { None, Panel1, Panel2 }

  /// <summary>Two panels side by side (or one above the other when not Horizontal), the first SplitterPosition wide.</summary>
  public class SplitContainerControl : Control, System.ComponentModel.ISupportInitialize {
    const int SplitterWidth = 6;
    int splitterPosition = 100;
    public SplitContainerControl() {
      Controls.Add(Panel1);
      Controls.Add(Panel2);
    }
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
    public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
    public bool Horizontal { get; set; } = true;
    /// <summary>The panel that keeps its size when the control is resized (held only, for 172).</summary>
    public SplitFixedPanel FixedPanel { get; set; } = SplitFixedPanel.Panel1;
    /// <summary>Raised when SplitterPosition changes.</summary>
    public event System.EventHandler SplitterMoved;
    public int SplitterPosition {
      get { return splitterPosition; }
      set { if (value == splitterPosition) return; splitterPosition = value; PerformLayout(); SplitterMoved?.Invoke(this, System.EventArgs.Empty); }
    }
    protected override void OnLayout(LayoutEventArgs e) {
      base.OnLayout(e);
      var size = ClientSize;
      var length = Horizontal ? size.Width : size.Height;
      var first = System.Math.Max(0, System.Math.Min(splitterPosition, length));
      var second = System.Math.Max(0, length - first - SplitterWidth);
      if (Horizontal) { Panel1.SetBounds(0, 0, first, size.Height); Panel2.SetBounds(length - second, 0, second, size.Height); }
      else { Panel1.SetBounds(0, 0, size.Width, first); Panel2.SetBounds(0, length - second, size.Width, second); }
    }
    void System.ComponentModel.ISupportInitialize.BeginInit() { }
    void System.ComponentModel.ISupportInitialize.EndInit() { }
  }

  /// <summary>A combo box editor (DevExpress keeps its most recently used values; not kept here).</summary>
  public class MRUEdit : ComboBoxEdit {
    protected override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepositoryItem() { return new DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit(); }
    public new DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit Properties { get { return (DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit)base.Properties; } }
    /// <summary>Passes the edit value's change and released keys on to the settings' handlers.</summary>
    protected override void OnEditValueChanged(System.EventArgs e) { base.OnEditValueChanged(e); Properties.RaiseEditValueChanged(this); }
    protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); Properties.RaiseKeyUp(this, e); }
    /// <summary>Raised before the edit value changes; a handler may cancel the change or replace the new value.</summary>
    public event DevExpress.XtraEditors.Controls.ChangingEventHandler EditValueChanging;
    public override object EditValue {
      get { return base.EditValue; }
      set {
        var e = new DevExpress.XtraEditors.Controls.ChangingEventArgs(base.EditValue, value);
        EditValueChanging?.Invoke(this, e);
        Properties.RaiseEditValueChanging(this, e);
        if (!e.Cancel) base.EditValue = e.NewValue;
      }
    }
  }

  public class BaseListBoxControl : ListBox {
  }
}
