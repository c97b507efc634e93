/*
 * Prerequisite presenter with a settable view object and Retry and Continue actions for the user.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrerequisiteTask
{
    public interface IPrerequisitePresenter : IInstallTask, INotifyPropertyChanged
    {
        object ViewObject { get; set; }

        void Retry();

        void Continue();
    }
}
