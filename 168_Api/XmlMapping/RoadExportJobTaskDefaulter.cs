/*
 * Adds two default tasks to a job header: the shipment task, then the road export customs-action
 * task.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class RoadExportJobTaskDefaulter : IJobTaskDefaulter
    {
        public void AddTasks(JobHeader jobHeader)
        {
            jobHeader.AddTask("jobTask://shipment");
            jobHeader.AddTask("jobTask://exports.road.customsAction");
        }
    }
}
