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
  [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

  /// <summary>The look shared by a manager's bars (not drawn here).</summary>
  public class BarAndDockingController : Component {
    public BarAndDockingController() { }
    public BarAndDockingController(IContainer container) { container?.Add(this); }
    /// <summary>Bar options (held only, for 141).</summary>
    public BarAndDockingControllerBarProperties PropertiesBar { get; } = new BarAndDockingControllerBarProperties();
    public DevExpress.Utils.AppearanceObject AppearancesBar { get; } = new DevExpress.Utils.AppearanceObject();
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
  }
  public class BarAndDockingControllerBarProperties {
    public bool AllowLinkLighting { get; set; } = true;
  }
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
    /// <summary>The links to this item in bars and menus (a link is added when it is made, removed by RemoveLink).</summary>
    public System.Collections.Generic.List<BarItemLink> Links { get; } = new System.Collections.Generic.List<BarItemLink>();
    public Image Glyph { get { return glyph; } set { glyph = value; Update(); } }
    public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }
    public int Id { get; set; }
    public string Name { get; set; }
    public BarManagerCategory Category { get; set; }
    public string AccessibleName { get; set; }
    /// <summary>The tool tip of several items; its text shows as the item's tool tip.</summary>
    public DevExpress.Utils.SuperToolTip SuperTip { get { return superTip; } set { superTip = value; Hint = value == null ? null : value.ToString(); } }
    DevExpress.Utils.SuperToolTip superTip;
    /// <summary>The index of the glyph in the manager's Images (-1: none).</summary>
    public int ImageIndex { get; set; } = -1;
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
    /// <summary>Raises ItemClick for a click on the link (null: the item itself).</summary>
    public void PerformClick(BarItemLink link) { ItemClick?.Invoke(this, new ItemClickEventArgs(this, link)); }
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
    /// <summary>The menu the button drops down; with ActAsDropDown a click shows it instead of clicking the item.</summary>
    public PopupMenu DropDownControl { get; set; }
    public bool ActAsDropDown { get; set; }
    bool down;
    /// <summary>Whether a check-style button is pressed; a click toggles it.</summary>
    public bool Down { get { return down; } set { down = value; Update(); } }
    protected override ToolStripItem CreateToolStripItem() {
      var button = new ToolStripButton();
      button.Click += delegate {
        if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !Down;
        if (ActAsDropDown && DropDownControl != null) DropDownControl.ShowPopup(Cursor.Position); else PerformClick();
      };
      return button;
    }
    protected override void Update() {
      base.Update();
      var button = ToolStripItemOrNull as ToolStripButton;
      if (button != null) button.Checked = down;
    }
  }

  /// <summary>A tick item of a bar (010's air waybill "send FWB"); a click toggles Checked and raises CheckedChanged.</summary>
  public class BarCheckItem : BarItem {
    bool isChecked;
    public bool Checked {
      get { return isChecked; }
      set { if (isChecked == value) return; isChecked = value; Update(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
    }
    public event ItemClickEventHandler CheckedChanged;
    protected override ToolStripItem CreateToolStripItem() {
      var button = new ToolStripButton();
      button.Click += delegate { Checked = !Checked; PerformClick(); };
      return button;
    }
    protected override void Update() {
      base.Update();
      var button = ToolStripItemOrNull as ToolStripButton;
      if (button != null) button.Checked = isChecked;
    }
  }

  public class BarStaticItem : BarItem {
    public int Width { get; set; }
    public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
    protected override ToolStripItem CreateToolStripItem() { return new ToolStripLabel(); }
  }

  /// <summary>The list of a bar manager's toolbars (shown as a menu entry here).</summary>
  public class BarToolbarsListItem : BarItem {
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
    public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { BeginGroup = beginGroup; }
    public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { if ((userDefine & BarLinkUserDefines.PaintStyle) != 0) item.PaintStyle = paintStyle; }
    public bool BeginGroup { get; set; }
    public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed,
      int width, object keyTip, BarItemPaintStyle paintStyle, string userCaption, string userGlyph) : this(item) {
      if ((userDefine & BarLinkUserDefines.PaintStyle) != 0) item.PaintStyle = paintStyle;
    }
    public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed,
      int width, object keyTip, BarItemPaintStyle paintStyle)
      : this(userDefine, item, caption, beginGroup, visible, mostRecentlyUsed, width, keyTip, paintStyle, null, null) { }
    public BarItem Item { get; private set; }
  }

  public class LinksInfo : Collection<LinkPersistInfo> {
    public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); }
  }

  /// <summary>A drop-down of other items.</summary>
  public class BarSubItem : BarItem, BarLinksHolder {
    public BarSubItem() { }
    /// <summary>A sub-menu with the caption, added to the manager's items.</summary>
    public BarSubItem(BarManager manager, string caption) { Caption = caption; manager?.Items.Add(this); }
    public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
    public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item) { return ItemLinks.Insert(beforeLink, item); }
    protected override ToolStripItem CreateToolStripItem() {
      var dropDown = new ToolStripDropDownButton();
      foreach (var link in LinksPersistInfo) dropDown.DropDownItems.Add(link.Item.CreateMenuItem());
      foreach (var link in ItemLinks) dropDown.DropDownItems.Add(link.Item.CreateMenuItem());
      return dropDown;
    }
  }

  public class OptionsBar {
    public bool AllowRename { get; set; }
    public bool DrawSizeGrip { get; set; }
    public bool MultiLine { get; set; }
    public bool RotateWhenVertical { get; set; } = true;
    public bool AllowQuickCustomization { get; set; }
    public bool DisableClose { get; set; }
    public bool DisableCustomization { get; set; }
    public bool DrawDragBorder { get; set; }
    public bool UseWholeRow { get; set; }
    public bool AllowDelete { get; set; } = true;
  }

  /// <summary>What holds bar item links: a bar, a sub-menu or a popup menu.</summary>
  public interface BarLinksHolder {
    BarItemLinkCollection ItemLinks { get; }
    BarItemLink AddItem(BarItem item);
    BarItemLink InsertItem(BarItemLink beforeLink, BarItem item);
  }

  public class Bar : BarLinksHolder, IDisposable {
    public Bar() { }
    /// <summary>The size of the bar when it floats (held only, for 094).</summary>
    public Size FloatSize { get; set; }
    public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
    public Size Size { get; set; }
    /// <summary>Takes the bar off its manager.</summary>
    public void Dispose() { Manager?.Bars.Remove(this); }
    /// <summary>Called when the user removes the bar: takes it off its manager.</summary>
    protected virtual void OnRemove() { Dispose(); }
    /// <summary>Whether the user may drag the bar elsewhere.</summary>
    public virtual bool CanMove { get { return true; } }
    /// <summary>A bar named <paramref name="barName"/>, added to the manager's bars.</summary>
    public Bar(BarManager manager, string barName) { BarName = barName; manager?.Bars.Add(this); }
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
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    /// <summary>Where the bar stands when it floats.</summary>
    public Point FloatLocation { get; set; }
    /// <summary>The links shown on the bar.</summary>
    public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    public void AddItems(BarItem[] items) { foreach (var item in items) ItemLinks.Add(item); }
    public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
    public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item) { return ItemLinks.Insert(beforeLink, item); }
    /// <summary>The bar's painted layout: none here, bars are not painted by this stand-in.</summary>
    internal DevExpress.XtraBars.ViewInfo.BarControlViewInfo ViewInfo { get { return null; } }
  }

  public class BarItemLink {
    public BarItemLink(BarItem item) { Item = item; item?.Links.Add(this); }
    public BarItem Item { get; private set; }
    /// <summary>Whether a separator stands before the link.</summary>
    public bool BeginGroup { get; set; }
    public bool Enabled { get { return Item.Enabled; } }
    public int Width { get; set; }
    /// <summary>The caption of the linked item (for 129).</summary>
    public string Caption { get { return Item.Caption; } }
    /// <summary>Whether this link is shown (for 129, which hides some links of a shared menu).</summary>
    public bool Visible { get; set; } = true;
  }

  public class BarButtonItemLink : BarItemLink {
    public BarButtonItemLink(BarButtonItem item) : base(item) { }
  }

  public class BarItemLinkCollection : Collection<BarItemLink> {
    /// <summary>Adds a link to the item (a BarButtonItemLink for a button).</summary>
    public BarItemLink Add(BarItem item) { var link = CreateLink(item); Add(link); return link; }
    /// <summary>Inserts a link to the item before the link given (at the end when it is not here).</summary>
    public BarItemLink Insert(BarItemLink beforeLink, BarItem item) {
      var link = CreateLink(item);
      var index = IndexOf(beforeLink);
      if (index < 0) Add(link); else Insert(index, link);
      return link;
    }
    static BarItemLink CreateLink(BarItem item) { var button = item as BarButtonItem; return button != null ? new BarButtonItemLink(button) : new BarItemLink(item); }
  }

  public class BarManagerCategory {
    public BarManagerCategory(string name) { Name = name; }
    public string Name { get; private set; }
  }

  public class BarManagerCategoryCollection : Collection<BarManagerCategory> {
    public BarManagerCategory this[string name] { get { foreach (var c in this) if (c.Name == name) return c; return null; } }
    public int IndexOf(string name) { for (var i = 0; i < Count; i++) if (this[i].Name == name) return i; return -1; }
    public BarManagerCategory Add(string name) { var category = new BarManagerCategory(name); Add(category); return category; }
  }

  public class Bars : BarCollection { public Bars(BarManager manager) : base(manager) { } }

  public class BarItems : ListOf<BarItem> {
    /// <summary>The item of that name, or null.</summary>
    public BarItem this[string name] { get { foreach (var item in this) if (item.Name == name) return item; return null; } }
    /// <summary>A popup menu holding links to the items.</summary>
    public PopupMenu CreatePopupMenu(BarItem[] items) { var menu = new PopupMenu(); foreach (var item in items) menu.AddItem(item); return menu; }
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

  public class BarDockControl : Control {
    /// <summary>The manager whose bars dock here.</summary>
    public BarManager Manager { get; set; }
  }
  public class StandaloneBarDockControl : BarDockControl { public bool AutoSizeInLayoutControl { get; set; } }

  public class ListOf<T> : Collection<T> {
    public void AddRange(T[] items) { foreach (var i in items) Add(i); }
  }

  public delegate void QueryShowPopupMenuEventHandler(object sender, QueryShowPopupMenuEventArgs e);
  /// <summary>Asked before a control's popup menu is shown; Cancel stops it.</summary>
  public class QueryShowPopupMenuEventArgs : CancelEventArgs {
    public QueryShowPopupMenuEventArgs(Control control, PopupMenu menu) { Control = control; Menu = menu; }
    public Control Control { get; private set; }
    public PopupMenu Menu { get; private set; }
  }

  public class BarManager : Component, ISupportInitialize {
    /// <summary>Raised before a popup menu set by SetPopupContextMenu is shown.</summary>
    public event QueryShowPopupMenuEventHandler QueryShowPopupMenu;
    /// <summary>Raised when a key is pressed in an editor on the bars (for 129's key combinations); the bars here hold no editors.</summary>
    public event System.Windows.Forms.KeyEventHandler EditorKeyDown;
    public BarManager() { }
    public BarManager(IContainer container) { container.Add(this); }
    /// <summary>Creates the bars' controls at once (they are made as they are added here).</summary>
    public void ForceInitialize() { }

    public bool AllowCustomization { get; set; }
    public bool AllowQuickCustomization { get; set; }
    public bool AllowMoveBarOnToolbar { get; set; } = true;
    public bool AllowShowToolbarsPopup { get; set; } = true;
    public BarAndDockingController Controller { get; set; }
    /// <summary>The bar shown as the form's status bar.</summary>
    public Bar StatusBar { get; set; }
    /// <summary>The bar shown as the form's main menu.</summary>
    public Bar MainMenu { get; set; }
    public void BeginUpdate() { }
    public void EndUpdate() { }
    readonly Dictionary<Control, PopupMenu> popupMenus = new Dictionary<Control, PopupMenu>();
    /// <summary>Shows the popup menu when the control is right-clicked (null: none).</summary>
    public void SetPopupContextMenu(Control control, PopupMenu menu) {
      if (!popupMenus.ContainsKey(control)) control.MouseUp += (sender, e) => { PopupMenu m; if (e.Button == MouseButtons.Right && popupMenus.TryGetValue(control, out m) && m != null) { var query = new QueryShowPopupMenuEventArgs(control, m); QueryShowPopupMenu?.Invoke(this, query); if (!query.Cancel) m.ShowPopup(control.PointToScreen(e.Location)); } };
      popupMenus[control] = menu;
    }
    public Control Form { get; set; }
    public int MaxItemId { get; set; }
    public Bars Bars { get { return bars ?? (bars = new Bars(this)); } }
    Bars bars;
    public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
    /// <summary>The images (an ImageList) that items' ImageIndex points into.</summary>
    public object Images { get; set; }
    public ListOf<BarDockControl> DockControls { get; } = new ListOf<BarDockControl>();
    public BarItems Items { get; } = new BarItems();
    public ListOf<RepositoryItem> RepositoryItems { get; } = new ListOf<RepositoryItem>();

    public void BeginInit() { }

    /// <summary>Makes the bars' links (they are made as they are added here).</summary>
    public void ForceLinkCreate() { }

    /// <summary>Writes each bar's name, dock style, row and column as XML.</summary>
    public void SaveLayoutToStream(System.IO.Stream stream) {
      var layout = new System.Xml.Linq.XElement("BarLayout");
      foreach (var bar in Bars) layout.Add(new System.Xml.Linq.XElement("Bar", new System.Xml.Linq.XAttribute("Name", bar.BarName ?? string.Empty),
        new System.Xml.Linq.XAttribute("DockStyle", bar.DockStyle), new System.Xml.Linq.XAttribute("DockRow", bar.DockRow), new System.Xml.Linq.XAttribute("DockCol", bar.DockCol)));
      layout.Save(stream);
    }

    /// <summary>Puts the bars named in a layout written by SaveLayoutToStream back where it says.</summary>
    public void RestoreLayoutFromStream(System.IO.Stream stream) {
      if (stream == null) throw new ArgumentNullException(nameof(stream));
      foreach (var element in System.Xml.Linq.XElement.Load(stream).Elements("Bar")) {
        foreach (var bar in Bars) {
          if (bar.BarName != (string)element.Attribute("Name")) continue;
          bar.DockStyle = (BarDockStyle)Enum.Parse(typeof(BarDockStyle), (string)element.Attribute("DockStyle"));
          bar.DockRow = (int)element.Attribute("DockRow");
          bar.DockCol = (int)element.Attribute("DockCol");
        }
      }
    }

    /// <summary>Shows each docked bar as a ToolStrip in the dock control on its side.</summary>
    public void EndInit() {
      foreach (var bar in Bars) {
        var dock = FindDockControl(bar.DockStyle);
        if (dock == null) continue;
        var strip = new ToolStrip { Text = bar.Text, Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
        foreach (var link in bar.LinksPersistInfo) strip.Items.Add(link.Item.ToolStripItem);
        foreach (var link in bar.ItemLinks) strip.Items.Add(link.Item.ToolStripItem);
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
  public class PopupMenu : Component, BarLinksHolder, ISupportInitialize {
    public PopupMenu() { }
    /// <summary>The designer's initialisation calls (221's tasks control; nothing is deferred).</summary>
    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
    public PopupMenu(IContainer container) { container?.Add(this); }
    public string Name { get; set; }
    public BarManager Manager { get; set; }
    public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
    public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item) { return ItemLinks.Insert(beforeLink, item); }
    /// <summary>Takes the link out of the menu (and out of its item's links).</summary>
    public void RemoveLink(BarItemLink link) { if (link == null) return; ItemLinks.Remove(link); link.Item?.Links.Remove(link); }
    /// <summary>Shows the linked items as a context menu at the point (screen coordinates).</summary>
    public void ShowPopup(Point point) {
      var strip = new ContextMenuStrip();
      foreach (var link in ItemLinks) {
        if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
        strip.Items.Add(link.Item.CreateMenuItem());
      }
      strip.Show(point);
    }
  }
}
