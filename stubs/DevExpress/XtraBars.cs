// Stand-in for DevExpress.XtraBars (DevExpress toolbars): a BarManager lays its bars out as WinForms ToolStrips in its
// dock controls; bar items become ToolStrip items and raise ItemClick. No customization, skins or menus merging.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars {
  public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
  public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
  public enum BarItemLinkAlignment { Default, Left, Right }
  public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
  public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
  public enum BarStaticItemSize { None, Content, Spring }
  public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, KeyTip = 8, Width = 16 }

  public class ItemClickEventArgs : EventArgs {
    public ItemClickEventArgs(BarItem item, object link) { Item = item; Link = link; }
    public BarItem Item { get; private set; }
    public object Link { get; private set; }
  }
  public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

  public class BarItem : Component {
    string caption = string.Empty, hint;
    bool enabled = true;
    Image glyph;
    ToolStripItem toolStripItem;

    public string Caption { get { return caption; } set { caption = value ?? string.Empty; Update(); } }
    public string Hint { get { return hint; } set { hint = value; Update(); } }
    public Image Glyph { get { return glyph; } set { glyph = value; Update(); } }
    public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }
    public int Id { get; set; }
    public string Name { get; set; }
    public BarItemLinkAlignment Alignment { get; set; }
    public BarItemPaintStyle PaintStyle { get; set; }
    public BorderStyles Border { get; set; }
    public StringAlignment TextAlignment { get; set; }
    public object Tag { get; set; }
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    /// <summary>The caption's font.</summary>
    public Font Font { get { return Appearance.Font ?? Control.DefaultFont; } }
    BarItemVisibility visibility;
    public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Update(); } }

    public event ItemClickEventHandler ItemClick;
    public event ItemClickEventHandler ItemDoubleClick;

    /// <summary>Raises ItemClick, as a click on the item does.</summary>
    public void PerformClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this, null)); }
    protected void PerformDoubleClick() { ItemDoubleClick?.Invoke(this, new ItemClickEventArgs(this, null)); }

    /// <summary>The ToolStrip item showing this bar item (made once).</summary>
    internal ToolStripItem ToolStripItemOrNull { get { return toolStripItem; } }
    internal ToolStripItem ToolStripItem {
      get {
        if (toolStripItem == null) {
          toolStripItem = CreateToolStripItem();
          toolStripItem.Name = Name;
          toolStripItem.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
          Update();
        }
        return toolStripItem;
      }
    }

    protected virtual ToolStripItem CreateToolStripItem() {
      var button = new ToolStripButton();
      button.Click += delegate { PerformClick(); };
      return button;
    }

    /// <summary>A menu entry for this item, for a sub-item's drop-down.</summary>
    internal ToolStripMenuItem CreateMenuItem() {
      var item = new ToolStripMenuItem(Caption, Glyph);
      item.Click += delegate { PerformClick(); };
      return item;
    }

    protected virtual void Update() {
      if (toolStripItem == null) return;
      toolStripItem.Text = caption;
      toolStripItem.ToolTipText = hint;
      toolStripItem.Image = glyph;
      toolStripItem.Enabled = enabled;
      toolStripItem.Visible = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
      toolStripItem.DisplayStyle = glyph == null || PaintStyle == BarItemPaintStyle.CaptionGlyph
        ? (glyph == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText) : ToolStripItemDisplayStyle.Image;
    }
  }

  public class BarButtonItem : BarItem {
    public BarButtonItem() { }
    /// <summary>A button item with the caption, added to the manager's items.</summary>
    public BarButtonItem(BarManager manager, string caption) { Caption = caption; manager?.Items.Add(this); }
    public BarButtonStyle ButtonStyle { get; set; }
    bool down;
    /// <summary>Whether a check-style button is pressed; a click toggles it.</summary>
    public bool Down { get { return down; } set { down = value; Update(); } }
    protected override ToolStripItem CreateToolStripItem() {
      var button = new ToolStripButton();
      button.Click += delegate { if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !Down; PerformClick(); };
      return button;
    }
    protected override void Update() {
      base.Update();
      var button = ToolStripItemOrNull as ToolStripButton;
      if (button != null) button.Checked = down;
    }
  }

  public class BarStaticItem : BarItem {
    public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
    protected override ToolStripItem CreateToolStripItem() { return new ToolStripLabel(); }
  }

  /// <summary>An editor on a bar: a text box showing EditValue through its repository item.</summary>
  public class BarEditItem : BarItem {
    object editValue;
    bool updating;
    ToolStripTextBox box;

    public RepositoryItem Edit { get; set; }
    public int Width { get; set; }

    public object EditValue {
      get { return editValue; }
      set {
        if (Equals(editValue, value)) return;
        editValue = value;
        Update();
        EditValueChanged?.Invoke(this, EventArgs.Empty);
      }
    }
    public event EventHandler EditValueChanged;

    protected override ToolStripItem CreateToolStripItem() {
      box = new ToolStripTextBox();
      if (Width > 0) box.Width = Width;
      box.TextChanged += delegate {
        if (updating) return;
        updating = true;
        try { EditValue = Edit == null ? box.Text : Edit.ParseEditValueCore(box.Text); } finally { updating = false; }
      };
      box.DoubleClick += delegate { PerformDoubleClick(); };
      return box;
    }

    protected override void Update() {
      if (box == null) return;
      box.Enabled = Enabled;
      box.ToolTipText = Hint;
      if (updating) return;
      updating = true;
      try { box.Text = Edit == null ? Convert.ToString(editValue) : Edit.GetDisplayText(editValue); } finally { updating = false; }
    }
  }

  public class LinkPersistInfo {
    public LinkPersistInfo(BarItem item) { Item = item; }
    public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed,
      int width, object keyTip, BarItemPaintStyle paintStyle, string userCaption, string userGlyph) : this(item) {
      if ((userDefine & BarLinkUserDefines.PaintStyle) != 0) item.PaintStyle = paintStyle;
    }
    public BarItem Item { get; private set; }
  }

  public class LinksInfo : Collection<LinkPersistInfo> {
    public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); }
  }

  /// <summary>A drop-down of other items.</summary>
  public class BarSubItem : BarItem {
    public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    protected override ToolStripItem CreateToolStripItem() {
      var dropDown = new ToolStripDropDownButton();
      foreach (var link in LinksPersistInfo) dropDown.DropDownItems.Add(link.Item.CreateMenuItem());
      return dropDown;
    }
  }

  public class OptionsBar {
    public bool AllowQuickCustomization { get; set; }
    public bool DisableClose { get; set; }
    public bool DisableCustomization { get; set; }
    public bool DrawDragBorder { get; set; }
    public bool UseWholeRow { get; set; }
  }

  public class Bar {
    public string BarName { get; set; }
    public string Text { get; set; }
    public int DockCol { get; set; }
    public int DockRow { get; set; }
    public BarDockStyle DockStyle { get; set; }
    public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    public OptionsBar OptionsBar { get; } = new OptionsBar();
    /// <summary>The manager whose Bars hold this bar.</summary>
    public BarManager Manager { get; internal set; }
    public BarDockControl StandaloneBarDockControl { get; set; }
    /// <summary>The links shown on the bar.</summary>
    public Collection<BarItemLink> ItemLinks { get; } = new Collection<BarItemLink>();
    public void AddItems(BarItem[] items) { foreach (var item in items) ItemLinks.Add(new BarItemLink(item)); }
    /// <summary>The bar's painted layout: none here, bars are not painted by this stand-in.</summary>
    internal DevExpress.XtraBars.ViewInfo.BarControlViewInfo ViewInfo { get { return null; } }
  }

  public class BarItemLink {
    public BarItemLink(BarItem item) { Item = item; }
    public BarItem Item { get; private set; }
  }

  public class BarCollection : ListOf<Bar> {
    readonly BarManager manager;
    public BarCollection(BarManager manager) { this.manager = manager; }
    protected override void InsertItem(int index, Bar item) { base.InsertItem(index, item); item.Manager = manager; }
  }

  public static class BarItemsExtensions {
    /// <summary>Makes a button with the caption and adds it to the items.</summary>
    public static BarButtonItem CreateButton(this ListOf<BarItem> items, string caption) {
      var button = new BarButtonItem { Caption = caption };
      items.Add(button);
      return button;
    }
  }

  public class BarDockControl : Control { }

  public class ListOf<T> : Collection<T> {
    public void AddRange(T[] items) { foreach (var i in items) Add(i); }
  }

  public class BarManager : Component, ISupportInitialize {
    public BarManager() { }
    public BarManager(IContainer container) { container.Add(this); }

    public bool AllowCustomization { get; set; }
    public bool AllowQuickCustomization { get; set; }
    public Control Form { get; set; }
    public int MaxItemId { get; set; }
    public ListOf<Bar> Bars { get { return bars ?? (bars = new BarCollection(this)); } }
    BarCollection bars;
    public ListOf<BarDockControl> DockControls { get; } = new ListOf<BarDockControl>();
    public ListOf<BarItem> Items { get; } = new ListOf<BarItem>();
    public ListOf<RepositoryItem> RepositoryItems { get; } = new ListOf<RepositoryItem>();

    public void BeginInit() { }

    /// <summary>Shows each docked bar as a ToolStrip in the dock control on its side.</summary>
    public void EndInit() {
      foreach (var bar in Bars) {
        var dock = FindDockControl(bar.DockStyle);
        if (dock == null) continue;
        var strip = new ToolStrip { Text = bar.Text, Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
        foreach (var link in bar.LinksPersistInfo) strip.Items.Add(link.Item.ToolStripItem);
        dock.Controls.Add(strip);
      }
    }

    BarDockControl FindDockControl(BarDockStyle style) {
      var wanted = style == BarDockStyle.Left ? DockStyle.Left : style == BarDockStyle.Right ? DockStyle.Right
        : style == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
      foreach (var d in DockControls) if (d.Dock == wanted) return d;
      return null;
    }
  }

  /// <summary>A context menu of bar items (005's shell and toolbar service name it; no member is called yet).</summary>
  public class PopupMenu : Component { }
}
