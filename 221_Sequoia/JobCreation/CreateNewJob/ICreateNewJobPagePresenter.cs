/*
 * Defines the presenter contract for the create-new-job page: the shared job-creation page
 * presenter plus commands for picking a job builder, changing the customer and viewing the
 * customer.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.CreateNewJob
{
    public interface ICreateNewJobPagePresenter : IJobCreationPagePresenter
    {
        ICommand JobBuilderSelectedCommand { get; }

        ICommand CustomerChangedCommand { get; }

        ICommand ViewCustomerCommand { get; }
    }
}
