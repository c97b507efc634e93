/*
 * Drives the service-control step of the installer. On construction it builds one child presenter
 * for each service entry returned by the embedded information provider, then hosts their views in
 * the view's panel. Setup captures the shared state bag on its first call, publishes the child
 * presenter list into it and refreshes every service's status asynchronously. Execute runs the
 * sub-tasks attached to this step and folds their error details into a single OK, Warn or Error
 * state. The two button actions each run one named sub-task and report the outcome in a message
 * box, and install start and finish events disable and re-enable the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Events;
using CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.ServiceController;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Server.Installer.CredentialInput;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask
{
    /// <summary>
    /// Presenter
    /// </summary>
    public class ServiceInstallPresenter : IServiceInstallPresenter
    {
        #region private
        private readonly IServiceInstallView m_View;
        private readonly IEmbeddedInformationProvider m_EmbeddedInformationProvider;
        private readonly IServiceControllerFactory m_ServiceControllerFactory;
        private readonly ISafeInvoker m_SyncInvoker;
        private readonly IInstallTaskFactory m_InstallTaskFactory;
        private readonly IUserPasswordInput m_UserPasswordInput;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Built once in the constructor and shared with sub-tasks through the state bag under the
        /// key "ServiceControlPresenters".
        /// </summary>
        private List<IServiceControllerPresenter> m_ServiceControlPresenters;
        /// <summary>
        /// Guards Setup so the bag is captured and the presenter list added only on the first call;
        /// adding the same key twice to a Dictionary would throw.
        /// </summary>
        private bool m_SetupExecuted;
        /// <summary>
        /// Null until Setup runs; Execute and MakeAllFirewallExceptions pass this bag to their
        /// sub-tasks.
        /// </summary>
        private IDictionary<string,object> m_StateBag; 
        #endregion

        /// <summary>
        /// View
        /// </summary>
        public object View
        {
            get
            {
                return m_View;
            }
        }

        /// <summary>
        /// Display Name
        /// </summary>
        public string DisplayName
        {
            get
            {
                return "Service Control";
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get
            {
                return "Service control and firewall maintenance.";
            }
        }

        /// <summary>
        /// Display Image
        /// </summary>
        public ImageEnum DisplayImage
        {
            get
            {
                return ImageEnum.ServerAction;
            }
        }

        /// <summary>
        /// Unique Identifier
        /// </summary>
        public string UniqueIdentifier
        {
            get
            {
                return "ServiceInstallPresenter";
            }
        }

        /// <summary>
        /// Display Order
        /// </summary>
        public int DisplayOrder
        {
            get
            {
                // Also links sub-tasks to this step: ExecuteSubTasks keeps only those whose
                // ParentDisplayOrder is 70.
                return 70;
            }
        }

        private InstallStateEnum m_State;
        /// <summary>
        /// State
        /// </summary>
        public InstallStateEnum State
        {
            get
            {
                return m_State;
            }
            set
            {
                m_State = value;
                // Raises PropertyChanged for the State member, so listeners see each transition,
                // including the brief Executing value set in Execute.
                RaisePropertyChanged(CYRETIX.Common.Utilities.GetMemberName<SimpleInstallTask.SimpleInstallTaskPresenter>(x => x.State));

            }
        }

        /// <summary>
        /// Dependencies
        /// </summary>
        public List<string> Dependencies
        {
            get
            {
                // A new empty list on each read: this step declares no dependencies, and anything
                // a caller adds to the list is lost.
                return new List<string>();
            }
        }

        /// <summary>
        /// Error Details
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view"></param>
        /// <param name="embeddedInformationProvider"></param>
        /// <param name="serviceControllerFactory"></param>
        /// <param name="syncInvoker"></param>
        /// <param name="installTaskFactory"></param>
        /// <param name="userPasswordInput"></param>
        /// <param name="eventAggregator"></param>
        public ServiceInstallPresenter(IServiceInstallView view
                                        , IEmbeddedInformationProvider embeddedInformationProvider
                                        , IServiceControllerFactory serviceControllerFactory
                                        , ISafeInvoker syncInvoker
                                        , IInstallTaskFactory installTaskFactory
                                        , IUserPasswordInput userPasswordInput
                                        , IEventAggregator eventAggregator)
        {
            m_View = view;
            m_EmbeddedInformationProvider = embeddedInformationProvider;
            m_ServiceControllerFactory = serviceControllerFactory;
            m_SyncInvoker = syncInvoker;
            m_InstallTaskFactory = installTaskFactory;
            m_UserPasswordInput = userPasswordInput;
            m_EventAggregator = eventAggregator;           

            // The view gets its back-reference before any child views are hosted, so its button
            // handlers can reach this presenter.
            m_View.SetPresenter(this);

            // Created here so that Execute can clear the list and the getter never returns null.
            ErrorDetails = new List<IErrorDetail>();

            // Must come after the field assignments, since it uses the provider, the factory and
            // the view.
            SetupServiceControlPresenters();

            // No handler can be attached yet, so this sets the start state without notifying
            // anyone.
            State = InstallStateEnum.NotExecuted;

            // Start and finish events of a simple install switch the view's controls off and back
            // on, so neither button can start an action during that install.
            BindToEvents();
        }

        /// <summary>
        /// Setup
        /// </summary>
        /// <param name="setupStateBag"></param>
        public void Setup(IDictionary<string, object> setupStateBag)
        {
            if (m_SetupExecuted == false)
            {
                m_StateBag = setupStateBag;
                m_SetupExecuted = true;
                // Later calls keep this first bag, even if they pass a different one.
                m_StateBag.Add("ServiceControlPresenters", m_ServiceControlPresenters);
            }

            // The refresh runs on every call, not only the first, so returning to this step
            // updates each displayed status.
            Action status = () =>
                                {
                                    foreach (IServiceControllerPresenter presenter in m_ServiceControlPresenters)
                                    {
                                        presenter.UpdateServiceStatus();
                                    }
                                };

            //Don't wait for us to update the services
            m_SyncInvoker.SafeInvokeAsync(status);
        }

        /// <summary>
        /// Execute
        /// </summary>
        public void Execute()
        {
            // Clears results from a previous run so that repeated executions do not accumulate
            // errors.
            ErrorDetails.Clear();
            State = InstallStateEnum.Executing;

            State = ExecuteSubTasks();
        }

        /// <summary>
        /// Execute Sub Tasks
        /// </summary>
        /// <returns></returns>
        private InstallStateEnum ExecuteSubTasks()
        {
            var globalState = InstallStateEnum.OK;
            // Sub-tasks belong to this step when their ParentDisplayOrder equals 70, and they run
            // in ascending DisplayOrder.
            var subTasks = m_InstallTaskFactory.GetSubTasks()
                .Where(x => x.ParentDisplayOrder == DisplayOrder)
                .OrderBy(x => x.DisplayOrder).ToList();

            foreach (var subTask in subTasks)
            {
                subTask.Execute(m_StateBag);

                // The state comes from each sub-task's details, not from its State property. Null
                // or empty details mean OK, any Error detail outranks Warn, and details that are
                // neither Error nor Warn also count as OK and are not kept.
                var returnState = 
                    subTask.ErrorDetails == null || subTask.ErrorDetails.Any() == false ? InstallStateEnum.OK :   //No errors = OK
                        subTask.ErrorDetails.Any(x => x.State == InstallStateEnum.Error) ? InstallStateEnum.Error : //Any Errors = Error
                            subTask.ErrorDetails.Any(x => x.State == InstallStateEnum.Warn) ? InstallStateEnum.Warn : //Any Warnings = Warn
                                InstallStateEnum.OK;                                                                //No warnings = OK

                //Persist any errors
                if (returnState != InstallStateEnum.OK)
                {
                    ErrorDetails.AddRange(subTask.ErrorDetails);

                    // Trace: sub-tasks returning Warn, Error, Warn move the result from OK to
                    // Warn, then from Warn to Error. The final Warn leaves Error unchanged, so a
                    // later result never lowers the state.
                    if (globalState == InstallStateEnum.OK) //We have errors and no previous error failure
                    {
                        globalState = returnState;
                    }
                    else if (globalState == InstallStateEnum.Warn && returnState == InstallStateEnum.Error) //Append error, never overwrite
                    {
                        globalState = InstallStateEnum.Error;
                    }
                }
            }

            // OK when no sub-task matched, because the loop never runs.
            return globalState;
        }

        /// <summary>
        /// Setup Service Control Presenters
        /// </summary>
        private void SetupServiceControlPresenters()
        {
            m_ServiceControlPresenters = new List<IServiceControllerPresenter>();

            // One child presenter per service entry, in the provider's order; an empty result
            // leaves the panel empty.
            var serviceInfo = m_EmbeddedInformationProvider.GetServiceInformation();
            foreach (var svc in serviceInfo)
            {
                m_ServiceControlPresenters.Add(m_ServiceControllerFactory.GetServiceController(svc));
            }

            // Only the child views are passed, and the view decides which of them it can host.
            m_View.HostControls(m_ServiceControlPresenters.Select(x => x.View));
        }

        #region SetAllServiceAccounts
        /// <summary>
        /// Set All Service Accounts
        /// </summary>
        public void SetAllServiceAccounts()
        {
            var data = m_UserPasswordInput.GetCredential();

            // A null credential ends the action before any sub-task runs.
            if (data == null)
            {
                return;
            }

            // Fresh metadata that carries only the entered account. The view is passed through "as
            // Control", which yields null if the view is not a Control.
            IInstallationMetaData meta = new SimpleInstallTask.InstallationMetaData(m_View as Control);
            meta.ServiceAccountUserName = data.UserName;
            meta.ServiceAccountPassword = data.Password;
            
            // First throws InvalidOperationException if the factory has no sub-task with this
            // identifier.
            var subTask = m_InstallTaskFactory.GetSubTasks().First(x => x.UniqueIdentifier == "ServiceInstallTask://setAllServiceAccountsSubTask");

            // Uses a private bag rather than m_StateBag, so this action does not depend on Setup
            // and does not put the credentials into the shared bag.
            var stateBag = new Dictionary<string, object>
                               {
                                    {"InstallationMetaDataKey", meta},
                                    {"ServiceControlPresenters", m_ServiceControlPresenters}
                               };

            subTask.Execute(stateBag);
            
            // Any error details are listed in a message box with the information icon.
            if (subTask.ErrorDetails.Any())
            {
                NotifyErrorDetails("Set all service accounts", "Results:", subTask.ErrorDetails, MessageBoxIcon.Asterisk);
            }
            else
            {
                m_View.ShowMessage("Set all service accounts", "Operation failed. See error log for more details.", MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region MakeAllFirewallExceptions
        /// <summary>
        /// Make All Firewall Exceptions
        /// </summary>
        public void MakeAllFirewallExceptions()
        {
            // Same lookup rule as above, but this passes the shared bag captured by Setup.
            var subTask = m_InstallTaskFactory.GetSubTasks().First(x => x.UniqueIdentifier == "ServiceInstallTask://makeAllFirewallExceptionsSubTask");
            subTask.Execute(m_StateBag);

            // The outcome is judged by the sub-task's own State, not by its details as
            // ExecuteSubTasks does.
            if (subTask.State != InstallStateEnum.OK)
            {
                NotifyErrorDetails("Make Firewall exceptions", "Problems occured (check the log for further details):", subTask.ErrorDetails, MessageBoxIcon.Hand);
                // Returning here keeps the success message from following a failure report.
                return;
            }

            m_View.ShowMessage("Make Firewall exceptions", "Firewall exceptions created.", MessageBoxIcon.Asterisk);
        }
        #endregion

        /// <summary>
        /// Notify Error Details
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="messagePrefix"></param>
        /// <param name="errorDetails"></param>
        /// <param name="iconType"></param>
        private void NotifyErrorDetails(string caption, string messagePrefix, IEnumerable<IErrorDetail> errorDetails, MessageBoxIcon iconType)
        {
            // Example: prefix "Results:" with two details gives the prefix, a blank line, then " -
            // first" and " - second", each on its own line.
            var message = new StringBuilder(messagePrefix);
            message.AppendLine();
            message.AppendLine();

            foreach (var errorDetail in errorDetails)
            {
                message.AppendFormat(" - {0}", errorDetail.ErrorMessage);
                message.AppendLine();
            }

            m_View.ShowMessage(caption, message.ToString(), iconType);
        }

        #region SetAllServiceAccountMetaData class
        /// <summary>
        /// Set All Service Account MetaData class
        /// </summary>
        private class SetAllServiceAccountMetaData : IInstallationMetaData, INotifyPropertyChanged
        {
            public string SequoiaDbConfigurationConnectionString { get; set; }

            public string SequoiaDbConfigurationFileLocation { get; set; }

            public bool SequoiaDbConfigurationBackup { get; set; }

            public string SequoiaDbConfigurationBackupFileLocation { get; set; }

            public bool SequoiaDbDoNotTrustServerCertificate { get; set; }

            public string SequoiaWarehouseDbConfigurationConnectionString { get; set; }

            public string SequoiaWarehouseDbConfigurationFileLocation { get; set; }

            public bool WarehouseDbDoNotTrustServerCertificate { get; set; }

            public string SequoiaCachingConnectionString { get; set; }

            public string SequoiaCachingFileLocation { get; set; }

            public bool SequoiaCachingDbDoNotTrustServerCertificate { get; set; }

            public string OrganisationName { get; set; }

            public string OrganisationStreet1 { get; set; }

            public string OrganisationStreet2 { get; set; }

            public string OrganisationCity { get; set; }

            public string OrganisationCounty { get; set; }

            public string OrganisationPostCode { get; set; }

            public string OrganisationCountry { get; set; }

            public string OrganisationEori { get; set; }

            public string OrganisationPhone { get; set; }

            public string OrganisationFax { get; set; }

            public string DocumentStoreLocation { get; set; }

            public string TariffRepository { get; set; }

            public string LogFileRepository { get; set; }

            public bool AssignSequoiaServerDnsEntry { get; set; }

            public string SequoiaServerIpAddress { get; set; }

            public bool McpGatewayEnabled { get; set; }

            public bool CnsGatewayEnabled { get; set; }

            public bool NctsGatewayEnabled { get; set; }

            public bool DrabenixGatewayEnabled { get; set; }

            public bool CcsukGatewayEnabled { get; set; }

            /// <summary>
            /// Set Service Account
            /// </summary>
            public bool SetServiceAccount { get; set; }

            /// <summary>
            /// Service Account User Name
            /// </summary>
            public string ServiceAccountUserName { get; set; }

            /// <summary>
            /// Service Account Password
            /// </summary>
            public string ServiceAccountPassword { get; set; }

            /// <summary>
            /// Service Account Password Confirmation
            /// </summary>
            public string ServiceAccountPasswordConfirmation { get; set; }

            /// <summary>
            /// Rebuild Sequoia Data Warehouse Db
            /// </summary>
            public bool RebuildSequoiaDataWarehouseDb { get; set; }

            public bool HeliosGatewayEnabled { get; set; }

            public bool ApiIntermediaryServiceEnabled { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;
        }
        #endregion

        #region events
        /// <summary>
        /// Bind to Events
        /// </summary>
        private void BindToEvents()
        {
            m_EventAggregator.GetEvent<SimpleInstallStartedEvent>().Subscribe(x=>
                {
                    m_View.DisableControls(true);
                });

            m_EventAggregator.GetEvent<SimpleInstallFinishedEvent>().Subscribe(x =>
                {
                    m_View.DisableControls(false);
                });
        }
        #endregion

        #region NotifyPropertyChanged functionality

        public event PropertyChangedEventHandler PropertyChanged;

        void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
