// Stand-in for DevExpress.XtraEditors (DevExpress editors): the container controls, as the WinForms controls they are
// closest to.
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
  public class XtraUserControl : UserControl {
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
  }

  /// <summary>A captioned group box.</summary>
  public class GroupControl : GroupBox {
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    public DevExpress.Utils.AppearanceObject AppearanceCaption { get; } = new DevExpress.Utils.AppearanceObject();
    /// <summary>The designer's initialisation calls (for 094; nothing is deferred).</summary>
    public void BeginInit() { }
    public void EndInit() { }
  }
}
