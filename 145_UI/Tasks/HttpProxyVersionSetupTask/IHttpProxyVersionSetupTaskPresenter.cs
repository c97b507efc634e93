/*
 * Install task presenter whose extra step is applying proxy settings.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
	public interface IHttpProxyVersionSetupTaskPresenter : IInstallTask
    {
	    void UpdateProxySettings();
    }
}
