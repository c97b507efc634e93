using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SummaryTask
{
    public enum SummaryButtonType
    {
        LaunchMmc,
        StartServiceMonitor,
        Exit
    }

    public enum SummaryButtonState
    {
        Enabled,
        Disabled
    }

    public interface ITaskSummaryView
    {
        /// <summary>
        /// Hooks the view up to the presenter
        /// </summary>
        /// <param name="presenter">ITaskSummaryPresenter instance to service summary requests to the summary view</param>
        void SetupView(ITaskSummaryPresenter presenter);

        /// <summary>
        /// Adds summary task information to the view which details what an installation
        /// process did
        /// </summary>
        /// <param name="summaryTasks">Summary detail(s)</param>
        void AddSummaryTasks(IEnumerable<ISummaryTask> summaryTasks);

        /// <summary>
        /// Updates an item in the post process list with the
        /// state passed in
        /// </summary>
        /// <param name="uniqueIdentifier">Unique identifier of the task being updated</param>
        /// <param name="newState">New state of item</param>
        void UpdateSummaryState(string uniqueIdentifier, InstallStateEnum newState);

        /// <summary>
        /// Resets all states in the view back to not executed
        /// meaning the splash screen view will look like a fresh start
        /// </summary>
        void ResetAllStates();

        /// <summary>
        /// Updates the visibility state of the button passed in
        /// </summary>
        void SetButtonState(SummaryButtonType buttontype, SummaryButtonState buttonState);

        /// <summary>
        /// Summarises the installation process by displaying the various task information in a listview.
        /// </summary>
        void SummariseInstallTaskProgress(ITaskSummary summary);

        void DisplayOrganisationIdentifier(string organisationIdentifier);
    }
}
