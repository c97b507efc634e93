namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    using System.ComponentModel;

    public interface IDatabaseDeploymentPresenter : IInstallTask, INotifyPropertyChanged
    {
        /// <summary>
        /// Deploys the databases required for installation of Sequoia.
        /// </summary>
        void DeployDatabase();
    }
}
