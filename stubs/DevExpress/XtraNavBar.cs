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
  }

  /// <summary>The groups of a NavBarControl; a group is held once however often it is added.</summary>
  public class NavBarGroupCollection : Collection<NavBarGroup> {
    protected override void InsertItem(int index, NavBarGroup item) {
      if (!Contains(item)) base.InsertItem(index, item);
    }
  }

  public class NavBarGroupEventArgs : EventArgs {
    public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
    public NavBarGroup Group { get; private set; }
  }
  public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

  public class NavBarControl : Panel {
    private NavBarGroup m_ActiveGroup;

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
