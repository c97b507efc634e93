/*
 * Defines the presenter for the link-to-existing-job page, which adds just a double-click command
 * to the job-creation page contract.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.LinkToExisting
{
    public interface ILinkToExistingJobPresenter : IJobCreationPagePresenter
    {
        ICommand DoubleClickCommand { get; }
    }
}
