/*
 * Defines a modal dialog presenter that validates a link between a JobHeader and an AgentInventory
 * record and returns a bool.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobCcsUkValidation
{
    public interface IJobCcsUkValidationPresenter : IModalDialogPresenter
    {
        bool ValidateJobCcsUkLink(JobHeader jobHeader, AgentInventory agentInventory);
    }
}
