// Stand-in for DevExpress.Utils.Menu and DevExpress.XtraGrid.Menu (DevExpress menus): menu items and sub-menus that a
// grid view's context menu is built from; the grid shows them as a WinForms ContextMenuStrip.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu {
  /// <summary>What shows an editor's or grid's context menus (a bar manager).</summary>
  public interface IDXMenuManager { }
  public class DXMenuItem {
    public DXMenuItem() { }
    public DXMenuItem(string caption) { Caption = caption; }
    public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
    public string Caption { get; set; }
    public Image Image { get; set; }
    public object Tag { get; set; }
    public bool BeginGroup { get; set; }
    public bool Enabled { get; set; } = true;
    public bool Visible { get; set; } = true;
    public event EventHandler Click;
    public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }

    /// <summary>The WinForms menu entry showing this item.</summary>
    internal virtual ToolStripMenuItem CreateToolStripItem() {
      var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible };
      item.Click += delegate { PerformClick(); };
      return item;
    }
  }

  public class DXMenuItemCollection : Collection<DXMenuItem> { }

  public class DXSubMenuItem : DXMenuItem {
    public DXSubMenuItem() { }
    public DXSubMenuItem(string caption) : base(caption) { }
    public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

    internal override ToolStripMenuItem CreateToolStripItem() {
      var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible };
      AddItems(item.DropDownItems);
      return item;
    }

    internal void AddItems(ToolStripItemCollection target) {
      foreach (var child in Items) {
        if (child.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
        target.Add(child.CreateToolStripItem());
      }
    }
  }

  public class DXPopupMenu : DXSubMenuItem {
    /// <summary>Shows the menu's items as a context menu at the point of the control.</summary>
    public void Show(Control control, Point point) {
      var strip = new ContextMenuStrip();
      AddItems(strip.Items);
      strip.Show(control, point);
    }
  }
}

namespace DevExpress.XtraGrid.Menu {
  using DevExpress.XtraGrid.Views.Grid;

  /// <summary>A grid view's context menu.</summary>
  public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu {
    public GridViewMenu(GridView view) { View = view; }
    public GridView View { get; private set; }
  }
}
