/*
 * Hosts the service controller views in a top-down, scrolling panel and forwards its two button
 * clicks to the presenter supplied through SetPresenter. Each method that changes controls hands
 * its work to SafeInvokeAsync rather than changing them directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask
{
    /// <summary>
    /// View
    /// </summary>
    public partial class ServiceInstallView : UserControl, IServiceInstallView
    {        
        #region Logging
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        /// <summary>
        /// Null until SetPresenter runs; the click handlers depend on the presenter's constructor
        /// having set it.
        /// </summary>
        private IServiceInstallPresenter m_Presenter;

        /// <summary>
        /// Constructor
        /// </summary>
        public ServiceInstallView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set Presenter
        /// </summary>
        /// <param name="presenter"></param>
        public void SetPresenter(IServiceInstallPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// Host Controls
        /// </summary>
        /// <param name="objectsToHost"></param>
        public void HostControls(IEnumerable<object> objectsToHost)
        {
            this.SafeInvokeAsync(() =>
            {
                SuspendLayout();
                // OfType drops any item that is not a Control. Suspending layout keeps the panel
                // from laying out again after each added control.
                flpServices.Controls.AddRange(objectsToHost.OfType<Control>().ToArray());
                ResumeLayout();
            });
        }

        /// <summary>
        /// Show Message
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="message"></param>
        /// <param name="iconType"></param>        
        public void ShowMessage(string caption, string message, MessageBoxIcon iconType)
        {
            // Logged before the box is queued, so the entry exists even if the box appears later.
            Logger.Debug(x => x.Message("About to invoke MessageBox to ShowMessage: [{0}]", message));
            this.SafeInvokeAsync(() =>
                MessageBox.Show(this, message, caption, MessageBoxButtons.OK, iconType));
        }

        /// <summary>
        /// Disable Controls
        /// </summary>
        public void DisableControls(bool isDisabled)
        {
            Action disable = () =>
                                        {
                                            // Covers each hosted service view as well as both
                                            // buttons; passing true turns them all off.
                                            foreach(var control in flpServices.Controls)
                                            {
                                                (control as Control).Enabled = !isDisabled;
                                            }

                                            btnMakeAllFirewallExceptions.Enabled = !isDisabled;
                                            btnSetAllServiceAccounts.Enabled = !isDisabled;
                                        };

            //Disable/Enable
            this.SafeInvokeAsync(disable);
        }

        /// <summary>
        /// On Set All Service Accounts Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSetAllServiceAccountsClick(object sender, EventArgs e)
        {
            m_Presenter.SetAllServiceAccounts();
        }

        /// <summary>
        /// On Make All Firewall Exceptions Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMakeAllFirewallExceptionsClick(object sender, EventArgs e)
        {
            m_Presenter.MakeAllFirewallExceptions();
        }
    }
}
