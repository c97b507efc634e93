/*
 * View that only accepts its presenter, through a set-only property.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
	public interface IHttpProxyVersionSetupTaskView
	{
		IHttpProxyVersionSetupTaskPresenter Presenter { set; }
	}
}
