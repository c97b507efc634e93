/*
 * Summary presenter with end-of-install actions: quit, launch configuration, start monitoring,
 * show organisation and licence details, and refresh one task summary by identifier.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SummaryTask
{

    public interface ITaskSummaryPresenter : IInstallTask, INotifyPropertyChanged
    {
        void QuitApplication();
        void LaunchMmcConfiguration();

        void StartServiceMonitor();

        void UpdateInstallTaskSummary(string taskIdentifier);

        void DisplayOrganisationIdentifier();

        void ShowLicenceInformation();
    }
}
