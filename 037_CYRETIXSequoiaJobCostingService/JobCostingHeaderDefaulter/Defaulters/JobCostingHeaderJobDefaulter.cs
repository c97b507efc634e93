/*
 * Fills a job costing header from a job when the parent entity identifies a job header.
 * PopulateJobCostingHeader loads the job through the job service, throwing if it is absent, and
 * attaches it. It then attaches the job's shipment when the job has a shipment id, and for
 * Import/Air jobs also the agent inventory linked by job reference. Only a header whose Id is
 * still empty then gets its chargeable weight defaulted from the job, so the job must be set
 * before that step.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.Shipment;

namespace CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Defaulters
{
    public class JobCostingHeaderJobDefaulter : IJobCostingHeaderDefaulter
    {
        /// <summary>
        /// Static and per class: GetCurrentMethod().DeclaringType inside the static initializer
        /// resolves to this class, so log entries are tagged with it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public JobCostingHeaderJobDefaulter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Parent types other than IJobHeader leave the header untouched; the match is on the
        /// simple interface name as a string.
        /// </summary>
        public void PopulateJobCostingHeader(IJobCostingHeader jobCostingHeader, IEntityIdentifier parent)
        {
            if (parent.EntityType != typeof(IJobHeader).Name)
            {
                return;
            }

            IJobHeader job = GetJobHeader(parent.Id);

            Logger.Debug(x => x.Message("Setting JobHeader on JobCostingHeader"));
            jobCostingHeader.JobHeader = job;

            // Without a shipment id the shipment lookup is skipped, and any Shipment already on
            // the header stays as it is.
            if (job.ShipmentId != null)
            {
                var shipment = GetShipment(job.ShipmentId.Value);

                Logger.Debug(x => x.Message("Setting Shipment on JobCostingHeader"));
                jobCostingHeader.Shipment = shipment;
            }

            string type = job.Type;
            string mode = job.Mode;
            // Exact, case-sensitive match: only a job whose Type is "Import" and whose Mode is
            // "Air" gets an agent inventory, looked up by job reference rather than by id.
            if (type == "Import" && mode == "Air")
            {
                var entityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                jobCostingHeader.AgentInventory = entityLinkingServiceClient.GetAgentInventoryLinkedToJob(job.JobReference);
            }
            
            if (jobCostingHeader.Id == Guid.Empty)
            {
                //only set these if we are doing a save new and not an edit
                DefaultPropertiesForNewJobCostingHeader(jobCostingHeader);
            }
        }

        /// <summary>
        /// A missing job is turned into an InvalidOperationException carrying the id, so the caller
        /// sees a failure rather than a header with no job.
        /// </summary>
        private IJobHeader GetJobHeader(Guid jobHeaderId)
        {
            Logger.Debug(x => x.Message(string.Format("Invoking Job Service to retrieve a JobHeader with ID [{0}]", jobHeaderId)));
            var jobHeader = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>().GetJob(jobHeaderId, m_DomainEntitiesProvider);
            if (jobHeader == null)
            {
                throw new InvalidOperationException(string.Format("A JobHeader with ID: [{0}] was not found", jobHeaderId));
            }

            return jobHeader;
        }

        private IShipment GetShipment(Guid shipmentId)
        {
            Logger.Debug(x => x.Message(string.Format("Invoking Shipment Service to retrieve a Shipment with ID [{0}]", shipmentId)));
            var shipment = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>().GetShipment(shipmentId);
            return shipment;
        }

        private void DefaultPropertiesForNewJobCostingHeader(IJobCostingHeader jobCostingHeader)
        {
            // Falls back to gross weight when the job's chargeable weight is null; for example,
            // chargeable null and gross 120 gives 120.
            jobCostingHeader.ChargeableWeight = jobCostingHeader.JobHeader.ChargeableWeight ?? jobCostingHeader.JobHeader.GrossWeight;
        }
    }
}
