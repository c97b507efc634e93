/*
 * Adds two default tasks to a job header: the shipment task, then the road import customs-action
 * task.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class RoadImportJobTaskDefaulter : IJobTaskDefaulter
    {
        public void AddTasks(JobHeader jobHeader)
        {
            jobHeader.AddTask("jobTask://shipment");
            jobHeader.AddTask("jobTask://imports.road.customsAction");
        }
    }
}
