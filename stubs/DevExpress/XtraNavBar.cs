// Stand-in for DevExpress.XtraNavBar (DevExpress navigation bar): a panel holding groups, of which the active one
// shows its control container.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar {
  public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

  /// <summary>A link shown in a group.</summary>
  public class NavBarItem : Component {
    public NavBarItem() { }
    public NavBarItem(string caption) { Caption = caption; }
    public string Caption { get; set; }
    public int SmallImageIndex { get; set; } = -1;
    public object Tag { get; set; }
    /// <summary>The item's large image (held only, for 094).</summary>
    public System.Drawing.Image LargeImage { get; set; }
    /// <summary>The links to this item in the groups (a link is added when it is made).</summary>
    public Collection<NavBarItemLink> Links { get; } = new Collection<NavBarItemLink>();
  }

  /// <summary>An item's link shown in a group.</summary>
  public class NavBarItemLink {
    public NavBarItemLink(NavBarItem item) { Item = item; item?.Links.Add(this); }
    public NavBarItem Item { get; private set; }
    /// <summary>The caption of the link's item.</summary>
    public string Caption { get { return Item == null ? null : Item.Caption; } }
  }

  public class NavLinkCollection : Collection<NavBarItemLink> {
    public NavBarItemLink Add(NavBarItem item) { var link = new NavBarItemLink(item); Add(link); return link; }
  }

  public enum NavBarDragDrop { Default, None, AllowDrag, AllowDrop }
  public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }
  public enum NavBarImage { Default, Large, Small }

  public class NavBarLinkEventArgs : EventArgs {
    public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
    public NavBarItemLink Link { get; private set; }
  }
  public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

  public class OptionsNavPane {
    public int ExpandedWidth { get; set; }
    public bool ShowExpandButton { get; set; } = true;
    public bool ShowOverflowButton { get; set; } = true;
    public bool ShowOverflowPanel { get; set; } = true;
    public bool ShowSplitter { get; set; } = true;
    /// <summary>The navigation bar these options belong to.</summary>
    public NavBarControl NavBar { get; internal set; }
    public DevExpress.Utils.Controls.ExpandButtonMode ExpandButtonMode { get; set; }
    private NavPaneState m_NavPaneState;
    /// <summary>Whether the pane is expanded or collapsed; a change raises the bar's NavPaneStateChanged.</summary>
    public NavPaneState NavPaneState {
      get { return m_NavPaneState; }
      set { if (value == m_NavPaneState) return; m_NavPaneState = value; NavBar?.OnNavPaneStateChanged(); }
    }
  }

  public enum NavPaneState { Expanded, Collapsed }

  /// <summary>The skinned navigation pane look (only recorded here).</summary>
  public class SkinNavigationPaneViewInfoRegistrator : ViewInfo.BaseViewInfoRegistrator { }

  public class NavBarGroupControlContainer : Panel {
  }

  public class NavBarGroup : Component {
    public string Caption { get; set; }
    public string Name { get; set; }
    public bool Expanded { get; set; }
    public int GroupClientHeight { get; set; }
    public NavBarGroupStyle GroupStyle { get; set; }
    public NavBarGroupControlContainer ControlContainer { get; set; }
    public NavLinkCollection ItemLinks { get; } = new NavLinkCollection();
    public NavBarDragDrop DragDropFlags { get; set; }
    public NavBarImage GroupCaptionUseImage { get; set; }
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    /// <summary>Whether the group shows in the navigation pane (held only, for 094).</summary>
    public bool NavigationPaneVisible { get; set; } = true;
    /// <summary>Makes a new item, adds it to the bar the group belongs to (if any) and links it in this group.</summary>
    public NavBarItemLink AddItem() { var item = new NavBarItem(); NavBar?.Items.Add(item); return ItemLinks.Add(item); }
    /// <summary>The bar the group was added to.</summary>
    public NavBarControl NavBar { get; internal set; }
  }

  /// <summary>The groups of a NavBarControl; a group is held once however often it is added.</summary>
  public class NavBarGroupCollection : Collection<NavBarGroup> {
    public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) Add(g); }
    internal NavBarControl Owner { get; set; }
    protected override void InsertItem(int index, NavBarGroup item) {
      if (!Contains(item)) { base.InsertItem(index, item); item.NavBar = Owner; }
    }
  }

  public class NavBarGroupEventArgs : EventArgs {
    public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
    public NavBarGroup Group { get; private set; }
  }
  public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

  public class NavBarControl : Panel, ISupportInitialize {
    private NavBarGroup m_ActiveGroup;

    public bool ExplorerBarShowGroupButtons { get; set; } = true;
    public bool HideGroupCaptions { get; set; }
    public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
    public NavBarControl() { OptionsNavPane.NavBar = this; Groups.Owner = this; }
    /// <summary>The look of the bar and its settings (held only, for 094).</summary>
    public NavBarViewKind PaintStyleKind { get; set; }
    public string ContentButtonHint { get; set; }
    public bool StoreDefaultPaintStyleName { get; set; }
    public int NavigationPaneMaxVisibleGroups { get; set; } = -1;
    /// <summary>The look of the bar (only recorded here).</summary>
    public ViewInfo.BaseViewInfoRegistrator View { get; set; }
    public event EventHandler NavPaneStateChanged;
    internal void OnNavPaneStateChanged() { NavPaneStateChanged?.Invoke(this, EventArgs.Empty); }
    public object SmallImages { get; set; }

    public event NavBarLinkEventHandler LinkClicked;
    /// <summary>Raised when another link is selected (see SelectedLink).</summary>
    public event ViewInfo.NavBarSelectedLinkChangedEventHandler SelectedLinkChanged;
    private NavBarItemLink m_SelectedLink;
    public NavBarItemLink SelectedLink {
      get { return m_SelectedLink; }
      set { if (value == m_SelectedLink) return; m_SelectedLink = value; SelectedLinkChanged?.Invoke(this, new ViewInfo.NavBarSelectedLinkChangedEventArgs(null, value)); }
    }

    /// <summary>Clicks a link, raising LinkClicked.</summary>
    public void PerformLinkClick(NavBarItemLink link) { LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); }

    /// <summary>The links of the groups that hold no control container, in order: the bar shows one a row, and a click on one clicks it.</summary>
    private System.Collections.Generic.List<NavBarItemLink> ShownLinks() {
      var links = new System.Collections.Generic.List<NavBarItemLink>();
      foreach (var group in Groups) if (group.ControlContainer == null) links.AddRange(group.ItemLinks);
      return links;
    }
    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      var links = ShownLinks();
      for (int i = 0; i < links.Count; i++) TextRenderer.DrawText(e.Graphics, links[i].Caption, Font, new System.Drawing.Point(6, 6 + i * 22), ForeColor);
    }
    protected override void OnMouseClick(MouseEventArgs e) {
      base.OnMouseClick(e);
      var links = ShownLinks();
      int row = (e.Y - 6) / 22;
      if (e.Y >= 6 && row < links.Count) { SelectedLink = links[row]; PerformLinkClick(links[row]); }
    }

    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }

    public NavBarGroupCollection Groups { get; } = new NavBarGroupCollection();
    public Collection<NavBarItem> Items { get; } = new Collection<NavBarItem>();

    public event NavBarGroupEventHandler ActiveGroupChanged;

    public string ActiveGroupName { get { return m_ActiveGroup == null ? null : m_ActiveGroup.Name; } }

    /// <summary>The group whose control container is shown; setting another raises ActiveGroupChanged.</summary>
    public NavBarGroup ActiveGroup {
      get { return m_ActiveGroup; }
      set {
        if (value == m_ActiveGroup) return;
        m_ActiveGroup = value;
        foreach (var group in Groups) {
          if (group.ControlContainer != null) group.ControlContainer.Visible = group == value;
        }
        ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(value));
      }
    }
  }
}

namespace DevExpress.XtraNavBar.ViewInfo {
  public class BaseViewInfoRegistrator { }
  public class NavBarSelectedLinkChangedEventArgs : System.EventArgs {
    public NavBarSelectedLinkChangedEventArgs(NavBarGroup group, NavBarItemLink link) { Group = group; Link = link; }
    public NavBarGroup Group { get; private set; }
    public NavBarItemLink Link { get; private set; }
  }
  public delegate void NavBarSelectedLinkChangedEventHandler(object sender, NavBarSelectedLinkChangedEventArgs e);
}

namespace DevExpress.Utils.Controls {
  public enum ExpandButtonMode { Normal, Inverted }
}
