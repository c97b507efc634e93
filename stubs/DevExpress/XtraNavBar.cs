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
  }

  /// <summary>An item's link shown in a group.</summary>
  public class NavBarItemLink {
    public NavBarItemLink(NavBarItem item) { Item = item; }
    public NavBarItem Item { get; private set; }
  }

  public class NavLinkCollection : Collection<NavBarItemLink> {
    public NavBarItemLink Add(NavBarItem item) { var link = new NavBarItemLink(item); Add(link); return link; }
  }

  public enum NavBarDragDrop { Default, None, AllowDrag, AllowDrop }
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
  }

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
  }

  /// <summary>The groups of a NavBarControl; a group is held once however often it is added.</summary>
  public class NavBarGroupCollection : Collection<NavBarGroup> {
    public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) Add(g); }
    protected override void InsertItem(int index, NavBarGroup item) {
      if (!Contains(item)) base.InsertItem(index, item);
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
    public object SmallImages { get; set; }

    public event NavBarLinkEventHandler LinkClicked;

    /// <summary>Clicks a link, raising LinkClicked.</summary>
    public void PerformLinkClick(NavBarItemLink link) { LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); }

    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }

    public NavBarGroupCollection Groups { get; } = new NavBarGroupCollection();
    public Collection<NavBarItem> Items { get; } = new Collection<NavBarItem>();

    public event NavBarGroupEventHandler ActiveGroupChanged;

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
