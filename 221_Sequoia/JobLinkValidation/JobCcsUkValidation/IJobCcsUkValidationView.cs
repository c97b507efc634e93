/*
 * Defines the view that is given the job header and agent inventory under validation.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobCcsUkValidation
{
    public interface IJobCcsUkValidationView
    {
        void SetValidationEntities(JobHeader jobHeader, AgentInventory agentInventory);
    }
}
