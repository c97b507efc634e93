namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
	public interface IHttpProxyVersionSetupTaskPresenter
    {
	    void UpdateProxySettings();
    }
}
