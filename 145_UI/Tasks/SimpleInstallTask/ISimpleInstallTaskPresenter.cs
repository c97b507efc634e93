/*
 * Simple install presenter whose DoInstall returns a Task, so the install can be awaited.
 */
using System.ComponentModel;
using System.Threading.Tasks;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask
{
    public interface ISimpleInstallTaskPresenter : IInstallTask, INotifyPropertyChanged
    {
        Task DoInstall();
    }
}
