/*
 * Adds a hosts entry for an IP address and host name, returning whether it succeeded.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.HostsFileUpdaterImpl
{
	public interface IHostsFileUpdater
	{
		bool AddHostEntry(string ipAddress, string hostName);
	}
}
