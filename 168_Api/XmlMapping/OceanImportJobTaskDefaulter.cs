/*
 * Adds two default tasks to a job header: the shipment task, then the ocean import customs-action
 * task.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class OceanImportJobTaskDefaulter: IJobTaskDefaulter
    {
        public void AddTasks(JobHeader jobHeader)
        {
            jobHeader.AddTask("jobTask://shipment");
            jobHeader.AddTask("jobTask://imports.ocean.customsAction");
        }
    }
}
