// Stand-in for DevExpress.XtraEditors.DataNavigator (DevExpress editors): a WinForms BindingNavigator over the data source it
// is given; its Append and Remove buttons are the navigator's add and delete items, the other buttons are held only.
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
  public enum NavigatorButtonsTextLocation { None, Begin, Center, End }

  /// <summary>One navigator button: Enabled and Visible go to the tool strip item it stands for, when there is one.</summary>
  public class NavigatorButton {
    readonly ToolStripItem item;
    bool enabled = true, visible = true;
    public NavigatorButton(ToolStripItem item) { this.item = item; }
    public bool Enabled { get { return item != null ? item.Enabled : enabled; } set { enabled = value; if (item != null) item.Enabled = value; } }
    public bool Visible { get { return item != null ? item.Visible : visible; } set { visible = value; if (item != null) item.Visible = value; } }
  }

  public class NavigatorButtons {
    public NavigatorButtons(BindingNavigator navigator) {
      First = new NavigatorButton(navigator.MoveFirstItem);
      Prev = new NavigatorButton(navigator.MovePreviousItem);
      Next = new NavigatorButton(navigator.MoveNextItem);
      Last = new NavigatorButton(navigator.MoveLastItem);
      Append = new NavigatorButton(navigator.AddNewItem);
      Remove = new NavigatorButton(navigator.DeleteItem);
    }
    public NavigatorButton First { get; }
    public NavigatorButton Prev { get; }
    public NavigatorButton Next { get; }
    public NavigatorButton Last { get; }
    public NavigatorButton Append { get; }
    public NavigatorButton Remove { get; }
    public NavigatorButton PrevPage { get; } = new NavigatorButton(null);
    public NavigatorButton NextPage { get; } = new NavigatorButton(null);
    public NavigatorButton EndEdit { get; } = new NavigatorButton(null);
    public NavigatorButton CancelEdit { get; } = new NavigatorButton(null);
  }

  public class DataNavigator : BindingNavigator {
    object dataSource;
    public DataNavigator() : base(true) { Buttons = new NavigatorButtons(this); }
    public NavigatorButtons Buttons { get; }
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    /// <summary>The list navigated: a BindingSource is used as it is, any other list through a new BindingSource.</summary>
    public object DataSource {
      get { return dataSource; }
      set { dataSource = value; BindingSource = value as BindingSource ?? (value == null ? null : new BindingSource { DataSource = value }); }
    }
    public NavigatorButtonsTextLocation TextLocation { get; set; }
    public string TextStringFormat { get; set; }
  }
}
