/*
 * Hosts the client's main window, which wires the DevExpress layout into the composite framework.
 * The constructor resolves shared services from the Unity container, attaches named regions to the
 * tab control and panels, registers this form and its bar manager for later resolution, and
 * subscribes to panel and notification events. One flag holds the toast panel's state: collapsed
 * means the outer splitter sits at the full client width, and expanded leaves 200 px for the right
 * panel. Resize, splitter and event handlers all read or set that flag. Load starts with the toast
 * panel collapsed, then asks the presenter to run its first-show logic. Closing is passed to the
 * presenter, which decides whether to cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.ToastNotifications.Events;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    /// <summary>
    /// Shell winform window that will be presented to the users.
    /// </summary>
    public partial class Shell : BaseForm, IShellView
    {
        /// <summary>
        /// Last window state seen, so OnShellSizeChanged can tell a maximize, minimize or restore
        /// from a plain resize.
        /// </summary>
        private FormWindowState m_PreviousWindowState;
        private readonly IUnityContainer m_Container;
        /// <summary>
        /// While true, the navigation splitter is held at 40 px.
        /// </summary>
        private bool m_NavigationPanelCollapsed;

        /// <summary>
        /// True when the toast panel is hidden by placing the splitter at the full client width.
        /// False leaves 200 px for it.
        /// </summary>
        private bool m_ToastNotificationsPanelCollapsed;
        /// <summary>
        /// Stays null until SetTabContextMenu is called, and right-clicks on tabs do nothing until
        /// then.
        /// </summary>
        private PopupMenu m_TabContextMenu;

        #region Properties

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public IShellPresenter Presenter
        {
            // Load and FormClosing use this without a null check, so it must be set before the
            // form is shown.
            get; set;
        }

        protected IEventAggregator EventAggregator { get; private set; }

        #endregion

        #region Initialization

        /// <summary>
        /// Initializes a new instance of the Shell class.
        /// </summary>
        public Shell(IUnityContainer container)
        {
            InitializeComponent();
            m_Container = container;
            EventAggregator = m_Container.Resolve<IEventAggregator>();
            EventAggregator.GetEvent<ToastNotificationsPanelCollapsedEvent>().Subscribe(OnShellToastNotificationsPanelCollapsed);
            EventAggregator.GetEvent<ToastNotificationsPanelExpandedEvent>().Subscribe(OnShellToastNotificationsPanelExpanded);
            EventAggregator.GetEvent<ForceToastNotificationExpandEvent>().Subscribe(OnForceToastNotificationExpand);
            UpdateBinderMap.UpdateBinderMapping();


            // Any later resolve of ISynchronizeInvoke from the container returns this form.
            m_Container.RegisterInstance(typeof(ISynchronizeInvoke), this);

            // The regions attach to controls created by InitializeComponent, so that call must
            // come first.
            var regionManagerAnchor = m_Container.Resolve<IRegionManager>();
            regionManagerAnchor.AttachNewRegion(tbcMainTabs, "region://mainPanel");
            regionManagerAnchor.AttachNewRegion(splitContainerControl.Panel1, "region://navigationPanel");
            regionManagerAnchor.AttachNewRegion(this, "region://childForms");
            regionManagerAnchor.AttachNewRegion(splitContainerControl2.Panel2, "region://toastNotificationsMain");

            m_Container.RegisterInstance<BarManager>(bmMainBarManager);
            EventAggregator.GetEvent<NavigationPanelCollapsedEvents>().Subscribe(OnShellNavigationPanelCollapsed);
            EventAggregator.GetEvent<NavigationPanelExpandedEvents>().Subscribe(OnShellNavigationPanelExpanded);

            EventAggregator.GetEvent<ToastNotificationsCountInStatusBarClickedEvent>().Subscribe(OnToastNotificationsCountInStatusBarClicked);
            EventAggregator.GetEvent<Client.ToastNotifications.Events.ExpandToastNotificationsRackOnStartupEvent>().Subscribe(OnToastNotificationsRackContainsOutages);

            var toolbarAndMenuService = m_Container.Resolve<IToolbarAndMenuService>();
            toolbarAndMenuService.RegisterStatusBar(barStatusBar);

            ResizeEnd += OnShellResizeEnd;

            // The state is captured before SizeChanged is subscribed, so the first size change
            // compares against the real starting state.
            m_PreviousWindowState = WindowState;
            SizeChanged += OnShellSizeChanged;
        }

        /// <summary>
        /// Every size change reapplies the toast splitter. For example, at width 848 an expanded
        /// panel puts the splitter at 648, and a collapsed one puts it at 848.
        /// </summary>
        private void OnShellSizeChanged(object sender, EventArgs e)
        {
            if (m_ToastNotificationsPanelCollapsed)
                splitContainerControl2.SplitterPosition = ((Form) sender).ClientSize.Width;
            else
                splitContainerControl2.SplitterPosition = ((Form)sender).ClientSize.Width - 200;

            // A window state change also publishes the resized event, because WinForms raises
            // ResizeEnd only after a user drag and not after a maximize or restore.
            if (m_PreviousWindowState == WindowState)
                return;
            
            m_PreviousWindowState = WindowState;
            EventAggregator.GetEvent<SequoiaMainWindowStateChangedEvent>().Publish(WindowState);
            OnShellResizeEnd(sender, e);
        }

        private void OnShellResizeEnd(object sender, EventArgs e)
        {
            EventAggregator.GetEvent<SequoiaMainWindowResizedEvent>().Publish(new EventArgs());
        }

        #endregion

        #region IShellView

        public void ShowView()
        {
            Show();
        }

        #endregion

        #region Toast notification panel

        /// <summary>
        /// Expands the panel without checking the flag, even if it is already expanded.
        /// </summary>
        private void OnToastNotificationsRackContainsOutages(object obj)
        {
            m_ToastNotificationsPanelCollapsed = false;
            splitContainerControl2.SplitterPosition = ((Form)this).ClientSize.Width - 200;
        }

        /// <summary>
        /// Acts only when the panel is collapsed; if it is already expanded, nothing changes.
        /// </summary>
        private void OnForceToastNotificationExpand(object obj)
        {
            if (m_ToastNotificationsPanelCollapsed)
            {
                m_ToastNotificationsPanelCollapsed = false;
                splitContainerControl2.SplitterPosition = ((Form)this).ClientSize.Width - 200;
            }
        }

        /// <summary>
        /// Toggles the panel, so each click of the status bar counter flips it between collapsed
        /// and expanded.
        /// </summary>
        private void OnToastNotificationsCountInStatusBarClicked(object sender)
        {
            if (m_ToastNotificationsPanelCollapsed)
            {
                m_ToastNotificationsPanelCollapsed = false;
                splitContainerControl2.SplitterPosition = ((Form)this).ClientSize.Width - 200;
            }
            else
            {
                m_ToastNotificationsPanelCollapsed = true;
                splitContainerControl2.SplitterPosition = ((Form)this).ClientSize.Width;
            }
        }

        private void OnShellToastNotificationsPanelCollapsed(object sender)
        {
            splitContainerControl2.SplitterPosition = ((Form)this).ClientSize.Width;
            m_ToastNotificationsPanelCollapsed = true;
        }

        private void OnShellToastNotificationsPanelExpanded(object sender)
        {
            m_ToastNotificationsPanelCollapsed = false;
            splitContainerControl2.SplitterPosition = ((Form)this).ClientSize.Width - 200;
        }

        /// <summary>
        /// Moving the splitter can trigger this handler again, because setting SplitterPosition can
        /// itself move the splitter.
        /// </summary>
        private void OnSplitContainerControl2SplitterMoved(object sender, EventArgs e)
        {
            // Ensure to force right panel collapse when its size +> 0px.
            if (m_ToastNotificationsPanelCollapsed)
            {
                splitContainerControl2.SplitterPosition = ((SplitContainerControl)sender).ClientSize.Width;
                return;
            }

            // Keep the right panel at least 200px wide
            if (splitContainerControl2.Controls[1].ClientSize.Width < 200)
                splitContainerControl2.SplitterPosition = ((SplitContainerControl)sender).ClientSize.Width - 200;

            // For example, width 848 with the splitter at 648 gives 200. A collapsed panel returns
            // earlier, so no width is published for it.
            int rightPanelWidth = ((SplitContainerControl)sender).ClientSize.Width - splitContainerControl2.SplitterPosition;
            MainSplitContainerSplitterMovedEventPayload payload = new MainSplitContainerSplitterMovedEventPayload {Panel2Width = rightPanelWidth};
            EventAggregator.GetEvent<MainSplitContainerSplitterMovedEvent>().Publish(payload);
        }

        #endregion

        #region Navigation Panel

        /// <summary>
        /// The collapsed width is 40 px and the expanded width is 200 px. The designer's starting
        /// position of 205 lasts only until the first expand.
        /// </summary>
        private void OnShellNavigationPanelCollapsed(object sender)
        {
            splitContainerControl.SplitterPosition = 40;
            m_NavigationPanelCollapsed = true;
        }

        private void OnShellNavigationPanelExpanded(object sender)
        {
            m_NavigationPanelCollapsed = false;
            splitContainerControl.SplitterPosition = 200;
        }

        /// <summary>
        /// While the panel is collapsed, any drag snaps back to 40. While it is expanded, the user
        /// can drag freely.
        /// </summary>
        private void OnSplitContainerControlSplitterMoved(object sender, EventArgs e)
        {
            if (m_NavigationPanelCollapsed)
            {
                ((SplitContainerControl)sender).SplitterPosition = 40;
            }
        }

        #endregion

        #region Tabs controls

        private void OnMainTabsCloseButtonClick(object sender, EventArgs e)
        {
            // Closing goes through the command registered under this URI instead of removing the
            // page here. If no command is found, the click does nothing.
            var cue = m_Container.Resolve<ICueCommandService>().GetCueByUri("command://closeActivePage");
            if (cue != null)
                cue.Command.Execute(null);
        }

        public void SetTabContextMenu(PopupMenu menu)
        {
            m_TabContextMenu = menu;
        }

        private void OnMainTabsMouseUp(object sender, MouseEventArgs e)
        {
            if (m_TabContextMenu == null)
                return;
            // Screen coordinates are used for the popup, while the hit test below uses the
            // control's client coordinates from e.
            var btn = Control.MousePosition;
            if (e.Button == MouseButtons.Right)
            {
                var h = tbcMainTabs.CalcHitInfo(new Point(e.X, e.Y));
                // The menu appears only on a right-click over a page header, not over page content
                // or empty header space.
                if (h.HitTest == XtraTabHitTest.PageHeader)
                {
                    m_TabContextMenu.ShowPopup(btn);
                }
            }
        }
        #endregion

        #region Form Events

        private void OnShellFormClosing(object sender, FormClosingEventArgs e)
        {
            // If an earlier handler already cancelled the close, the presenter is not asked.
            if (e.Cancel)
            {
                return;
            }
            bool cancel = false;
            // The presenter can set cancel to true to keep the window open.
            Presenter.HostClosing(ref cancel);
            e.Cancel = cancel;
        }

        private void OnShellLoad(object sender, EventArgs e)
        {
            // The toast panel starts collapsed whatever the flag held before. The presenter's
            // first-show hook runs after that.
            splitContainerControl2.SplitterPosition = ((Form)sender).ClientSize.Width;
            m_ToastNotificationsPanelCollapsed = true;
            Presenter.OnFirstShow();
        }

        #endregion
    }
}
