// Stand-in for DevExpress.XtraEditors.DropDownButton (DevExpress editors): a button that opens its popup menu below itself.
using System.Drawing;

namespace DevExpress.XtraEditors {
  public class DropDownButton : SimpleButton {
    /// <summary>The menu shown under the button.</summary>
    public DevExpress.XtraBars.PopupMenu DropDownControl { get; set; }
    /// <summary>Opens the drop-down menu just under the button.</summary>
    public void ShowDropDown() { DropDownControl?.ShowPopup(PointToScreen(new Point(0, Height))); }
  }
}
