// Stand-in for DevExpress.XtraEditors (DevExpress editors): the container controls, as the WinForms controls they are
// closest to.
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
  public class XtraUserControl : UserControl {
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
  }

  /// <summary>A captioned group box.</summary>
  public class GroupControl : GroupBox {
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    public DevExpress.Utils.AppearanceObject AppearanceCaption { get; } = new DevExpress.Utils.AppearanceObject();
  }
}
