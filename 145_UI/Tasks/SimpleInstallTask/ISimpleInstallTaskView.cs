/*
 * Simple install view that holds the metadata being edited, enables or disables itself, and shows
 * the problems reported by data gatherers.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask
{
    public interface ISimpleInstallTaskView
    {
        IInstallationMetaData InstallationMetaData { get; set; }


        void Disable();
        void Enable();

        void EnableStartButton();

        void SetPresenter(ISimpleInstallTaskPresenter presenter);

        void DisplayProblems(IList<DataGathererProblems> problems);
    }
}
