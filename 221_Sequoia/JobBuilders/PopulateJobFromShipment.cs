/*
 * Copies a shipment's routing, goods, package and weight data into a job header and links the
 * shipment. It stamps the shipment's modification time, then sets the shipment task status from
 * the shipment's completion state.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders
{
    public class PopulateJobFromShipment : IJobPopulator<Shipment>
    {
        public void BuildJob(JobHeader jobHeader, Shipment shipment)
        {
            jobHeader.Shipment = shipment;
            jobHeader.Origin = shipment.Origin;
            jobHeader.Destination = shipment.Destination;
            jobHeader.GoodsDescription = shipment.GoodsDescription;
            jobHeader.Packages = shipment.Packages;
            jobHeader.GrossWeight = shipment.GrossWeight;

            var jobTaskStatus = jobHeader.JobTaskStatuses.Where(
                jobTaskStatus1 => jobTaskStatus1.JobTask.TaskKey == "jobTask://shipment").FirstOrDefault();

            // Stamped before the null check, so this happens even when the job has no shipment
            // task.
            shipment.ModifiedOn = DateTime.Now;

            if(jobTaskStatus == null) return;

            jobTaskStatus.IsCompleted = shipment.IsShipmentTaskComplete();

            // An already linked shipment is kept; only the completion flag changes.
            if (jobTaskStatus.Shipment.IsNull())
            {
                jobTaskStatus.Shipment = shipment;
            }
        }
    }
}
