/*
 * Copies an agent inventory's origin, destination, goods description, piece count and gross weight
 * into a job header and links the inventory to it. It then sets the inventory-consignment task
 * status from the inventory's completion state and stamps the inventory's modification time. Last,
 * when the inventory carries an external reference, it adds one job reference per flagged
 * reference type. The job service client is fetched from the factory only on first use and then
 * cached in the populator.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders
{
    internal class PopulateJobFromAgentInventory : IJobPopulator<AgentInventory>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IJobServiceClient m_JobServiceClient;

        /// <summary>
        /// Lazily created, so a populator whose inventories never carry an external reference never
        /// asks the factory for a client.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get
            {
                return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }

        public PopulateJobFromAgentInventory(IServiceClientFactory serviceClientFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
        }

        public void BuildJob(JobHeader jobHeader, AgentInventory agentInventory)
        {
            jobHeader.Origin = agentInventory.OriginUnLocation;
            jobHeader.Destination = agentInventory.DestinationUnLocation;
            jobHeader.GoodsDescription = agentInventory.GoodsDescription;
            // A missing expected piece count becomes 0 packages rather than leaving the header's
            // value untouched.
            jobHeader.Packages = agentInventory.PiecesExpected ?? 0;
            jobHeader.GrossWeight = (double?) agentInventory.GrossWeight;
            jobHeader.AgentInventory = agentInventory;


            var isInventoryTaskComplete = agentInventory.IsInventoryTaskComplete();
            // FirstOrDefault yields null when the job has no inventory-consignment task, and the
            // status is then left alone; if several statuses share the key, only the first is
            // updated.
            var atjJobTaskStatuses =
                jobHeader.JobTaskStatuses.Where(
                    jobTaskStatus => jobTaskStatus.JobTask.TaskKey == "jobTask://imports.air.inventoryConsignment").FirstOrDefault();

            if (atjJobTaskStatuses != null)
            {
                atjJobTaskStatuses.IsCompleted = isInventoryTaskComplete;
                atjJobTaskStatuses.AgentInventory = agentInventory;
            }

            // Local time is stamped before the reference lookup, so the stamp is set even when no
            // references are added.
            agentInventory.ModifiedOn = DateTime.Now;
            AddNewExternalReferences(jobHeader,agentInventory);
        }

        private void AddNewExternalReferences(JobHeader jobHeader,AgentInventory agentInventory)
        {
            // Either guard ends the method before the service is called, so no client is created
            // for inventories without an external reference.
            if (agentInventory.ErtsInventory.IsNull())return;
            if (string.IsNullOrEmpty(agentInventory.ErtsInventory.ExternalReference)) return;
            // Each reference type flagged MapExternalReferenceOnInventoryLink yields one new
            // reference: with three flagged types, three references carrying the same number are
            // added.
            var jobTypesExists =
             JobServiceClient.GetAllExternalJobReferences().Where(x=>x.MapExternalReferenceOnInventoryLink).ToList();

            if (!jobTypesExists.Any()) return;

            foreach (var externalJobReferenceType in jobTypesExists)
            {
                var jobReference = jobHeader.AddExternalJobReference();
                jobReference.Code = externalJobReferenceType.Code;
                // Reads the number through jobHeader.AgentInventory, which BuildJob assigns before
                // calling this method, so that order must be kept.
                jobReference.ReferenceNumber = jobHeader.AgentInventory.ErtsInventory.ExternalReference;
                jobReference.JobHeaderID = jobHeader.JobHeaderID;
                jobReference.JobReferenceTypeID = externalJobReferenceType.Id;
            }
        }
    }
}
