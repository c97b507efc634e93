/*
 * Defines the presenter for linking to existing agent inventory: the job-creation page contract
 * plus search, stop and double-click commands.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.LinkToExisting
{
    public interface ILinkToExistingJobFromAgentInventoryPresenter : IJobCreationPagePresenter
    {
        ICommand SearchCommand { get; }

        ICommand StopCommand { get; }

        ICommand DoubleClickCommand { get; }
    }
}
