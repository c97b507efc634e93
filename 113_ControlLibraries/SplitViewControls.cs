// Written for the build: the split views that the client modules register for their ISplitViewControl<>,
// IQueryHostSplitViewControl<> and IQuerySplitViewControl<> page contracts (113's SplitViewControl folder holds only the
// interfaces). Each shows its first view above the second; closing the host passes HostClosed on to the views it holds.
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    /// <summary>
    /// Hosts up to two views in a horizontal SplitContainer, the first in the top panel and the
    /// second in the bottom one. The three classes below add only their page contracts to it.
    /// </summary>
    public class SplitViewControlBase<TPresenter> : UserControl, INotifyWindowClosed
    {
        private readonly SplitContainer m_SplitContainer;

        public SplitViewControlBase()
        {
            // Panel2 starts collapsed, so the first view fills the whole control until SetView2 is
            // given a view.
            m_SplitContainer = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Panel2Collapsed = true };
            Controls.Add(m_SplitContainer);
        }

        public TPresenter Presenter { get; set; }
        public string ParentModule { get; set; }
        public string Title { get; set; }

        public void SetTitle(string title)
        {
            Title = title;
            Text = title;
        }

        public void SetView1(object view)
        {
            SetView(m_SplitContainer.Panel1, view);
        }

        public void SetView1(object view, int splitterPosition)
        {
            SetView1(view);
            // Only a positive position is applied. A value of 0 or below keeps the splitter where
            // it is.
            if (splitterPosition > 0) m_SplitContainer.SplitterDistance = splitterPosition;
        }

        public void SetView2(object view)
        {
            SetView(m_SplitContainer.Panel2, view);
            // A null view collapses the bottom panel again. Any other value expands it, even one
            // that is not a Control and so leaves the panel empty.
            m_SplitContainer.Panel2Collapsed = view == null;
        }

        public void RefreshView()
        {
            Refresh();
        }

        public void HostClosed()
        {
            // Looks only at the direct children of the two panels. SetView keeps each panel to at
            // most one docked view.
            foreach (var panel in new Control[] { m_SplitContainer.Panel1, m_SplitContainer.Panel2 })
            {
                foreach (Control control in panel.Controls)
                {
                    var closable = control as INotifyWindowClosed;
                    if (closable != null) closable.HostClosed();
                }
            }
        }

        private static void SetView(Control panel, object view)
        {
            // The previous view is removed before the new one is added, so a panel never holds two
            // views. A view that is not a Control leaves the panel empty.
            panel.Controls.Clear();
            var control = view as Control;
            if (control == null) return;
            control.Dock = DockStyle.Fill;
            panel.Controls.Add(control);
        }
    }

    public class SplitViewControl<TPresenter> : SplitViewControlBase<TPresenter>, ISplitViewControl<TPresenter>
    {
    }

    public class QueryHostSplitViewControl<TPresenter> : SplitViewControlBase<TPresenter>, IQueryHostSplitViewControl<TPresenter>
    {
    }

    public class QuerySplitViewControl<TPresenter> : SplitViewControlBase<TPresenter>, IQuerySplitViewControl<TPresenter>
    {
    }
}
