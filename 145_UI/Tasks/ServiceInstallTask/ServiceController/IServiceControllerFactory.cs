namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.ServiceController
{
    /// <summary>
    /// Provides Service Control Presenter instacnes 
    /// </summary>
    public interface IServiceControllerFactory
    {
        IServiceControllerPresenter GetServiceController(IEmbeddedServiceInformation serviceInformation);
    }
}
