/*
 * Runs the installer's main window. It opens as a splash screen whose progress bar is cycled by a
 * timer, then HostContent switches it to a task layout with a navigation bar of links beside tabs
 * that have no headers. A task's identifier ties the two together: it is stored in the link's Tag
 * and used as the page's Text. A link click goes through SetActive, which selects the matching
 * page and tells the presenter, so SetPresenter must be called before that.
 * ToggleInstallationInProgress shows or hides a red banner above the tabs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Server.Installer.Tasks;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using CYRETIX.Sequoia.Server.Installer.Controls;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Server.Installer.Host
{
    public partial class HostView : Form, IHostView
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private Timer m_Timer;
        private IHostPresenter m_Presenter;

        public HostView()
        {
            InitializeComponent();
            lblCheckingProcess.BringToFront();
            // Replaces the designer's 905x562 client size for the splash screen; task mode later
            // sets 850x590.
            Size = new Size(790, 590);   
            // The close button stays hidden during the splash screen and returns in
            // SetupFormForTaskDisplayMode.
            ControlBox = false;
            // Alpha 128 makes the label half-transparent white over the background image.
            lblAbout.BackColor = Color.FromArgb(128, 255, 255, 255);
            // The designer title holds a {0} placeholder, which is filled with the assembly
            // version here.
            Text = String.Format(Text, GetType().Assembly.GetName().Version);
            // A tick every 400 ms moves the bar one step, so one 0-to-100 pass takes about 40
            // seconds.
            m_Timer = new Timer() { Interval = 400 };
            m_Timer.Tick += OnTimerTick;
            m_Timer.Start();
        }

        public void SetPresenter(IHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
        }

        public void ToggleInstallationInProgress(bool isInProgress, InstallType installType)
        {
            this.SafeInvokeAsync(() =>
            {
                if (isInProgress)
                {
                    pnlWarning.Visible = true;
                    // Fresh gives "Installation of Sequoia is in progress…", and any other install
                    // type gives "Upgrade of…".
                    lblWarning.Text = String.Format("{0} ", installType == InstallType.Fresh ? "Installation" : "Upgrade") + "of Sequoia is in progress. This may take some time.";
                    pnlWarning.BringToFront();
                    // The banner is 39 px tall at the top, so the tabs move down 38 px and lose 38
                    // px of height to keep their bottom edge in place. The hide branch adds the
                    // same 38 back.
                    tabPages.Location = new Point(206, 38);
                    tabPages.Size = new Size(tabPages.Size.Width, tabPages.Size.Height-38);
                    return;
                }
                 pnlWarning.SendToBack();
                 tabPages.Location = new Point(206, 0);
                 tabPages.Size = new Size(tabPages.Size.Width, tabPages.Size.Height + 38);
                pnlWarning.Visible = false;
                lblCheckingProcess.SendToBack();
                lblCheckingProcess.Visible = false;
                lblCheckingProcess.SendToBack();
                lblCheckingProcess.Visible = false;

            });
        }

        public void UpdateViewWithCurrentProcessDescription(string currentProcess)
        {
            this.SafeInvokeAsync(() =>
            {
                lblCheckingProcess.Text = currentProcess;
            });
        }

        public void HostContent(IHostViewTaskDetail[] contentToHost)
        {
            this.SafeInvokeAsync(() =>
            {
                SuspendLayout();
                try
                {
                    Logger.Debug("About to set up form for display mode");
                    // Stops the splash timer and shows the navigation bar and tabs before any
                    // tasks are added.
                    SetupFormForTaskDisplayMode();

                    Logger.Debug("Adding tasks to the view");
                    foreach (IHostViewTaskDetail hvtd in contentToHost)
                    {
                        NavBarItem item = new NavBarItem(hvtd.DisplayName);
                        // The identifier goes into both the link's Tag and the page's Text, which
                        // is how a click finds its page.
                        item.Tag = hvtd.Identifier;
                        // The DisplayImage value is used as an index into imlSmall, which has
                        // seven images (0–6).
                        item.SmallImageIndex = (int)hvtd.DisplayImage;
                        navBarGroup1.ItemLinks.Add(item);

                        XtraTabPage page = tabPages.TabPages.Add();
                        page.Text = hvtd.Identifier;
                        page.Controls.Clear();

                        // The view is cast to Control. If the cast throws, the catch below logs it
                        // and the remaining tasks are not added.
                        Control control = (Control)hvtd.View;
                        page.Controls.Add(control);
                        control.Dock = DockStyle.Fill;
                    }

                    Logger.Debug("All done!");
                }
                catch(Exception ex)
                {
                    Logger.Warn(x => x.Message("An unexpected error occured").Exception(ex));
                }
                finally
                {
                    // Layout is resumed even after an error, so the form is not left suspended.
                    ResumeLayout();
                }
            });
        }

        public void SetActive(string uniqueidentifier)
        {
            this.SafeInvokeAsync(() =>
            {
                Logger.Debug(x => x.Message("About to set page [{0}] active...", uniqueidentifier));
                // Matching ignores case. First throws when no page has this identifier.
                tabPages.SelectedTabPage = tabPages.TabPages.First(x => x.Text.Equals(uniqueidentifier, StringComparison.InvariantCultureIgnoreCase));
                m_Presenter.SetActive(uniqueidentifier);
                Logger.Debug("Page made active.");
            });
        }

        private void OnNavBarControlLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            SetActive((string) ((NavBarItem) e.Link.Item).Tag);
        }

        /// <summary>
        /// The position climbs by one per tick and wraps from 100 to 0, for example 99, 100, 0, 1.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            if (pgbProgress.Position == 100)
            {
                pgbProgress.Position = 0;
                return;
            }

            pgbProgress.Position++;
        }

        private void SetupFormForTaskDisplayMode()
        {
            this.SafeInvokeAsync(() =>
            {
                m_Timer.Stop();
                m_Timer = null;
                // The bar is left full before being hidden.
                pgbProgress.Position = 100;
                BackgroundImage = null;

                pgbProgress.Visible = false;
                lblAbout.Visible = false;
                lblCheckingProcess.Visible = false;
                lblCheckingProcess.Visible = false;
                navBarControl.Visible = true;
                tabPages.Visible = true;

                // Task mode makes the window resizable and maximizable, unlike the fixed splash
                // dialog.
                FormBorderStyle = FormBorderStyle.Sizable;
                MaximizeBox = true;
                ControlBox = true;
                Size = new Size(850, 590);
            });    
        }

        private void OnProgressBarDisplayCustomText(object sender, CustomDisplayTextEventArgs e)
        {
            this.SafeInvokeAsync(() =>
            {
                // Shows "Loading..." in place of the numeric position.
                e.DisplayText = "Loading...";
            });
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close started by the user while the presenter reports an install in progress
            // shows the warning. Other close reasons, or no presenter yet, close without asking.
            if (e.CloseReason == CloseReason.UserClosing && m_Presenter != null && m_Presenter.InstallInProgress)
            {
                this.SafeInvokeAsync(() =>
                {
                    var closeWarningView = new CloseWarningView();

                    // A Cancel answer from the warning dialog sets e.Cancel.
                    if (closeWarningView.ShowDialog(this) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }


                });

            }
        }
    }
}
