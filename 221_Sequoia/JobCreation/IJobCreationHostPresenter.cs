using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.JobCreation
{
    public interface IJobCreationHostPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Show this modal dialog. Blocking call - will not return until is returned.
        /// </summary>
        /// <param name="typeOfJob"></param>
        /// <param name="additionalObject"> </param>
        /// <returns></returns>
        MessageDialogResult ShowDialog(TypeOfJob typeOfJob, object additionalObject);


        void HostClosed();
        IPersistenceController PersistenceController { get; }

        ICommand CreateNewJobCommand { get; }
        ICommand LoadLinkToExistingJobFromAgentInventoryPresenterCommand { get; }

        ICommand ReturnValueSelectedCommand { get; }
    }
}
