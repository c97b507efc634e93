/*
 * A nav bar pane that hosts the toast rack and reports collapses to its presenter. The constructor
 * makes it fill its parent, shows an inverted expand button and hides the splitter and overflow
 * parts. Expand sets the pane state directly, while any change to Collapsed runs the presenter's
 * ViewCollapsedCommand, and changes to any other state are ignored.
 */
using System;
using DevExpress.XtraNavBar;

namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotificationRack
{
    public class ToastNotificationsView : NavBarControl, IToastNotificationsView
    {
        private IToastNotificationsPresenter m_Presenter;

        public ToastNotificationsView()
        {
            OptionsNavPane.NavBar.Dock = System.Windows.Forms.DockStyle.Fill;
            OptionsNavPane.ShowExpandButton = true;
            OptionsNavPane.ShowSplitter = false;
            OptionsNavPane.ShowOverflowPanel = false;
            OptionsNavPane.ShowOverflowButton = false;
            NavigationPaneMaxVisibleGroups = 0;
            OptionsNavPane.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            View = new SkinNavigationPaneViewInfoRegistrator();

            NavPaneStateChanged += OnNavPaneStateChanged;
        }

        public void SetPresenter(IToastNotificationsPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void Expand()
        {
            OptionsNavPane.NavPaneState = NavPaneState.Expanded;
        }

        private void OnNavPaneStateChanged(object sender, EventArgs e)
        {
            if (OptionsNavPane.NavPaneState == NavPaneState.Collapsed)
            {
                m_Presenter.ViewCollapsedCommand.Execute(null);
            }
        }
    }
}
