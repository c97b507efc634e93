/*
 * Ensures that each service presenter in the setup state bag has a Windows Firewall exception. It
 * first asks netsh whether an exception named after the service already exists. Only presenters
 * without one are asked to create it. If any creation fails, State becomes Error and one detail is
 * added per failed service; otherwise State becomes OK.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.ServiceController;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.SubTasks
{
    public class MakeAllFirewallExceptionsSubTask : IInstallSubTask, INotifyPropertyChanged
    {
        private readonly INetShInvoker m_NetShInvoker;
        private InstallStateEnum m_State;

        public int ParentDisplayOrder
        {
            get { return 70; }
        }

        public int DisplayOrder
        {
            get { return 10; }
        }

        public InstallStateEnum State
        {
            get { return m_State; }
            private set
            {
                m_State = value;
                RaisePropertyChanged(this.GetMemberName<MakeAllFirewallExceptionsSubTask, InstallStateEnum>(x => x.State));
            }
        }

        /// <summary>
        /// Stays null until Execute runs, because the constructor does not create it; each Execute
        /// replaces it with a new list.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; private set; }

        public string Description
        {
            get { return "Makes firewall exceptions in Windows Firewall."; }
        }

        public string DisplayName
        {
            get { return "Firewall Exceptions"; }
        }

        public string UniqueIdentifier
        {
            get { return "ServiceInstallTask://makeAllFirewallExceptionsSubTask"; }
        }

        public MakeAllFirewallExceptionsSubTask(INetShInvoker netShInvoker)
        {
            m_NetShInvoker = netShInvoker;
            State = InstallStateEnum.NotExecuted;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            ErrorDetails = new List<IErrorDetail>();
            State = InstallStateEnum.Executing;

            // The ServiceControlPresenters entry must exist and be a List of presenters; any other
            // collection type fails the cast.
            var servicesToUpdate = (List<IServiceControllerPresenter>)setupStateBag["ServiceControlPresenters"];
            var servicesToEnable = new List<IServiceControllerPresenter>();

            foreach (var servicePresenter in servicesToUpdate)
            {
                // The existence check uses this name: the display name prefixed by CYRETIX and a
                // space.
                var exceptionName = string.Format("CYRETIX {0}", servicePresenter.ServiceInformation.DisplayName);
                if (!m_NetShInvoker.FirewallExceptionExists(exceptionName))
                {
                    servicesToEnable.Add(servicePresenter);
                }
            }

            // ToList calls MakeFirewallException once per candidate, up front. A lazy query would
            // call it again each time Any and the later ForEach enumerated it.
            var failedToCreateException = servicesToEnable.Where(x => !x.MakeFirewallException()).ToList();

            // Example: with three presenters, one already having an exception and one of the other
            // two failing, State becomes Error with one detail naming the failed service. With no
            // presenters, or all of them already covered, State becomes OK.
            if (!failedToCreateException.Any())
            {
                State = InstallStateEnum.OK;
                return;
            }

            State = InstallStateEnum.Error;

            failedToCreateException.ForEach(x => ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format("Firewall exception not created for {0}", x.ServiceInformation.DisplayName))));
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
