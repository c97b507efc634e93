// Stand-in for DevExpress.XtraEditors (DevExpress editors): buttons, panels and lists, as the WinForms controls they are
// closest to.
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
  public class SimpleButton : Button {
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
