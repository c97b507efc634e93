/*
 * A DevExpress navigation bar control that serves as the navigation bar view. It forwards pane
 * collapse and expand to its presenter's commands and hosts each added content panel in its own
 * group. It also supplies view info that carries a fixed caption.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using System;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Navigation.Views
{
    internal class NavigationBarView : NavBarControl, INavigationBarView, IViewInfoProvider
    {
        public INavigationBarPresenter Presenter { protected get; set; }

        public string ActiveItemName { get { return ActiveGroupName; }}

		public NavigationBarView()
		{
            ContentButtonHint = null;
            Name = "NavigationBar";

		    // Switches the control to the skinned navigation-pane style, whose NavPaneState is
		    // checked in the state-change handler.
		    View = new SkinNavigationPaneViewInfoRegistrator();

            NavPaneStateChanged += OnNavPaneStateChanged;
        }

        public IViewInfo GetViewInfo()
		{
		    var viewInfo = new ViewInfo();

            viewInfo.Add("info://caption", "QUANEBEX");

		    return viewInfo;
		}

        private void OnNavPaneStateChanged(object sender, EventArgs e)
        {
            // Any state other than Collapsed counts as expanded. Presenter must be assigned before
            // the pane state first changes.
            if (OptionsNavPane.NavPaneState == NavPaneState.Collapsed)
            {
                Presenter.ViewCollapsed.Execute(null);
            }
            else
            {
                Presenter.ViewExpanded.Execute(null);
            }
        }

        internal void AddBar(string caption, Control contentPanelView)
        {
            var newGroup = new NavBarGroup();
            var newGroupControlContainer = new NavBarGroupControlContainer();

            // The first bar added becomes the active group, and later bars leave the current
            // active group unchanged.
            if (ActiveGroup == null)
            {
                ActiveGroup = newGroup;
            }

            Controls.Add(newGroupControlContainer);
            Groups.Add(newGroup);

            newGroup.Caption = caption;
            newGroup.ControlContainer = newGroupControlContainer;
            newGroup.Expanded = true;
            newGroup.GroupClientHeight = 180;
            newGroup.GroupStyle = NavBarGroupStyle.ControlContainer;
            newGroup.Name = "navBarGroup://" + caption;

            newGroupControlContainer.Name = "navBarGroupControlContainer://" + caption;
            newGroupControlContainer.Dock = DockStyle.Fill;
            newGroupControlContainer.TabIndex = 0;

            newGroupControlContainer.Controls.Add(contentPanelView);

            contentPanelView.Dock = DockStyle.Fill;
        }
    }
}
