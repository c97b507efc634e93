namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.ServiceController
{
    /// <summary>
    /// Makes the service control (presenter and view) of one of the services that the installer installs.
    /// </summary>
    public class ServiceControllerFactory : IServiceControllerFactory
    {
        private readonly INetShInvoker m_NetShInvoker;

        public ServiceControllerFactory(INetShInvoker netShInvoker)
        {
            m_NetShInvoker = netShInvoker;
        }

        public IServiceControllerPresenter GetServiceController(IEmbeddedServiceInformation serviceInformation)
        {
            var presenter = new ServiceControllerPresenter(new ServiceControllerView(), m_NetShInvoker);
            presenter.SetupPresenter(serviceInformation);
            return presenter;
        }
    }
}
