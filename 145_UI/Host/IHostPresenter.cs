/*
 * Exposes the host view, an install-in-progress flag, and activation of a task by identifier.
 */
using CYRETIX.Sequoia.Server.Installer.Tasks;

namespace CYRETIX.Sequoia.Server.Installer.Host
{
    public interface IHostPresenter
    {
        object View { get; }
	    bool InstallInProgress { get; }
        void SetActive(string uniqueidentifier);
    }
}
