/*
 * Sets the run-as account for the services in the setup state bag that are stopped or stopping. It
 * uses the user name and password from the installation metadata stored under
 * InstallationMetaDataKey. All qualifying services go to the controller in one batched call. Each
 * returned result becomes a detail: OK level for success, Error level otherwise, in both cases
 * naming the account the service reports afterwards. State becomes Error if any result was not
 * Success.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms.WindowsServiceControl;
using CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.ServiceController;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.SubTasks
{
    public class SetAllServiceAccountsSubTask : IInstallSubTask, INotifyPropertyChanged
    {
        private InstallStateEnum m_State;
        private readonly IWindowsServiceController m_WindowsServiceController;

        public int ParentDisplayOrder
        {
            get { return 70; }
        }

        public int DisplayOrder
        {
            get { return 20; }
        }

        public InstallStateEnum State
        {
            get { return m_State; }
            private set
            {
                m_State = value;
                RaisePropertyChanged(this.GetMemberName(x => x.State));
            }
        }

        public List<IErrorDetail> ErrorDetails { get; private set; }

        public string Description
        {
            get { return "Sets all service accounts for stopped services."; }
        }

        public string DisplayName
        {
            get { return "Update Service Accounts"; }
        }

        public string UniqueIdentifier
        {
            get { return "ServiceInstallTask://setAllServiceAccountsSubTask"; }
        }

        public SetAllServiceAccountsSubTask(IWindowsServiceController windowsServiceController)
        {
            // State is not assigned here, so it keeps the enum's default value until Execute runs,
            // and ErrorDetails stays null until then.
            m_WindowsServiceController = windowsServiceController;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            ErrorDetails = new List<IErrorDetail>();
            // This is read before State changes, so a missing key or a wrong type throws while
            // State still holds its earlier value.
            var metaData = (IInstallationMetaData)setupStateBag["InstallationMetaDataKey"];

            State = InstallStateEnum.Executing;

            // Only stopped or stop-pending services qualify; running ones are left untouched and
            // produce no detail.
            var isRunAsAccountUpdateRequired =
                ((List<IServiceControllerPresenter>)setupStateBag["ServiceControlPresenters"]).Where(CanSetServiceAccount).ToList();

            // With no qualifying services the controller is never called and ErrorDetails stays
            // empty.
            if (!isRunAsAccountUpdateRequired.Any())
            {
                State = InstallStateEnum.OK;
                return;
            }

            // One call gives every qualifying service the same account and password, and returns a
            // status per service name.
            var resultDictionary = m_WindowsServiceController.SetServiceAccounts(isRunAsAccountUpdateRequired.Select(x => x.ServiceInformation.ServiceName).ToArray(), metaData.ServiceAccountUserName, metaData.ServiceAccountPassword);

            ProcessResults(resultDictionary, isRunAsAccountUpdateRequired);
        }

        private void ProcessResults(IDictionary<string, ServiceAccountStatus> results, List<IServiceControllerPresenter> servicesToUpdate)
        {
            var overallState = InstallStateEnum.OK;

            // This loop walks the returned results, not the request list, so a service missing
            // from the dictionary gets no detail and does not affect State.
            foreach (var result in results)
            {
                //If not all good, create an errorDetail
                if (result.Value != ServiceAccountStatus.Success)
                {
                    overallState = InstallStateEnum.Error;

                    // The account is read back after the attempt, so the message shows the account
                    // the controller now reports for the service.
                    var errorMessage = string.Format("Setting account for service '{0}' may have failed and is running under account '{1}' because '{2}'", GetFriendlyName(result.Key, servicesToUpdate),
                                 m_WindowsServiceController.GetServiceAccount(result.Key), result.Value);

                    ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, errorMessage));
                }
                else
                {
                    var message = string.Format("Service '{0}' is now running under account '{1}'", GetFriendlyName(result.Key, servicesToUpdate),
                                 m_WindowsServiceController.GetServiceAccount(result.Key));

                    // Successes are recorded too, so ErrorDetails holds one entry per result.
                    // Example: two services, one Success and one other status, give one OK detail,
                    // one Error detail and State Error.
                    ErrorDetails.Add(new ErrorDetail(InstallStateEnum.OK, message));
                }
            }

            State = overallState;
        }

        private object GetFriendlyName(string key, List<IServiceControllerPresenter> servicesToUpdate)
        {
            // Names are matched case-sensitively; First throws if a result key matches no
            // presenter.
            var serviceInformation = servicesToUpdate.First(x => x.ServiceInformation.ServiceName == key).ServiceInformation;
            return serviceInformation.DisplayName;
        }

        private bool CanSetServiceAccount(IServiceControllerPresenter presenter)
        {
            var status = m_WindowsServiceController.GetServiceControllerStatus(presenter.ServiceInformation.ServiceName);
            // StopPending also counts, so a service that is still shutting down is included.
            return (status == ServiceControllerStatus.Stopped || status == ServiceControllerStatus.StopPending);
        }

        #region Property Changed

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
