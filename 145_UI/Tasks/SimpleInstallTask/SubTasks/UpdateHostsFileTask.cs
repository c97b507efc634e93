/*
 * Adds a hosts-file entry that maps a fixed host name to the server IP address taken from the
 * installation metadata in the setup state bag. Execute first clears earlier error details. It
 * returns NotExecuted when the metadata asks for no entry, and Warn when the address is null or
 * empty. Otherwise it passes the address and name to the injected IHostsFileUpdater. A false
 * result from the updater adds a detail, and the final State depends on whether any detail exists.
 */
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.HostsFileUpdaterImpl;

    /// <summary>
    /// Sequoia Server requires a mechanism to identify its IP address.
    /// The Windows Hosts file is updated with the 
    /// IP address of the Sequoia Server
    /// </summary>
    public class UpdateHostsFileTask : IInstallSubTask, INotifyPropertyChanged
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private InstallStateEnum m_State;

        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        private readonly IHostsFileUpdater m_HostsFileUpdater;

        public int ParentDisplayOrder
        {
            get { return 1; }
        }

        public int DisplayOrder
        {
            get { return 60; }
        }

        public InstallStateEnum State
        {
            get { return m_State; }
            // Private, so only Execute changes the state; each set notifies listeners.
            private set
            {
                m_State = value;
                OnPropertyChanged("State");
            }
        }

        public List<IErrorDetail> ErrorDetails
        {
            get { return m_ErrorDetails; }
        }

        public string Description { get { return @"Updates windows hosts file with SequoiaServer Ip Address."; } }
        public string DisplayName { get { return @"Update Hosts File"; } }
        public string UniqueIdentifier { get { return @"UpdateHostsFileTask"; } }

        public UpdateHostsFileTask(IHostsFileUpdater hostsFileUpdater)
        {
            m_HostsFileUpdater = hostsFileUpdater;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;
            // Cleared so that a repeated run reports only its own problems, and so that the Any
            // check at the end reflects this run alone.
            ErrorDetails.Clear();

            var installationMetaData =
                setupStateBag.SafeGetValue<string, object, IInstallationMetaData>("InstallationMetaDataKey");

            // The opt-out flag is checked before the address, so a missing address is not reported
            // when no entry is wanted.
            if (!installationMetaData.AssignSequoiaServerDnsEntry)
            {
                Logger.Debug(x => x.Message("SequoiaServerIpAddress in metadata is empty"));
                State = InstallStateEnum.NotExecuted;
                return;
            }

            if (string.IsNullOrEmpty(installationMetaData.SequoiaServerIpAddress))
            {
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, "No IP Address has been provided with which to create a SequoiaServer DNS entry"));
                State = InstallStateEnum.Warn;
                return;
            }

            Logger.Debug(
                x =>
                    x.Message(
                        "About to update windows hosts file with SequoiaServer Host entry {0}",
                        installationMetaData.SequoiaServerIpAddress));

            // The updater reports failure only through its bool result, which is turned into a
            // detail that carries the address.
            if (!m_HostsFileUpdater.AddHostEntry(installationMetaData.SequoiaServerIpAddress, @"SequoiaServer"))
            {
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, string.Format("Unable to update windows hosts file with SequoiaServer Host entry for ipaddress [{0}]. Check the log file for details.", installationMetaData.SequoiaServerIpAddress)));
            }

            // The earlier branches return, so only the updater failure can have added a detail
            // here; a failed AddHostEntry therefore ends in Error even though its detail is tagged
            // Warn.
            State = m_ErrorDetails.Any() ? InstallStateEnum.Error : InstallStateEnum.OK;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            // The handler is copied to a local before the null check, so an unsubscribe in between
            // cannot cause a null call.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
