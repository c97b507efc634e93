using System.ComponentModel;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.FileLocationSetupTask
{
	public interface IFileLocationSetupPresenter : IInstallTask, INotifyPropertyChanged
    {
        /// <summary>
        /// Copies all the configuration files to the relevant folders on the server.
        /// </summary>
        void SetFileLocations();
    }
}
