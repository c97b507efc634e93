/*
 * Fills a job costing header from a shipment when the parent entity identifies a shipment.
 * PopulateJobCostingHeader fetches the shipment and stops with an error log if it is missing.
 * Otherwise it attaches the shipment, then a job only when exactly one job is linked to that
 * shipment. A header whose Id is still empty gets its chargeable weight from the shipment's gross
 * weight, which needs the shipment set first. The three service clients are created lazily and
 * kept for the life of the defaulter instance.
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
    public class JobCostingHeaderShipmentDefaulter : IJobCostingHeaderDefaulter
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Backing fields for the lazily created clients below; each stays null until its first
        /// use.
        /// </summary>
        private IShipmentServiceClient m_ShipmentServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IJobServiceClient m_JobServiceClient;

        /// <summary>
        /// First access asks the factory for the client and caches it; later accesses return that
        /// same instance.
        /// </summary>
        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>());
            }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        private IJobServiceClient JobServiceClient
        {
            get
            {
                return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }

        public JobCostingHeaderShipmentDefaulter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void PopulateJobCostingHeader(IJobCostingHeader jobCostingHeader, IEntityIdentifier parent)
        {
            // Any other parent type returns at once, so this defaulter does nothing for job or
            // inventory parents.
            if (parent.EntityType != typeof (IShipment).Name)
            {
                return;
            }

            var shipment = GetShipment(parent.Id);
            // When the shipment is missing, only an error is logged: no job is looked up and no
            // weight is defaulted.
            if (shipment == null)
            {
                Logger.Error(x => x.Message("Unable to populate JobCostingHeader with shipment. " + string.Format("A Shipment was not found with ID: [{0}]", parent.Id)));
                return;
            }

            jobCostingHeader.Shipment = shipment;

            // Can set JobHeader to null when no single job is linked, replacing any job already on
            // the header.
            jobCostingHeader.JobHeader = GetSingleJobLinkedToShipment(parent);

            if (jobCostingHeader.Id == Guid.Empty)
            {
                //only set these if we are doing a save new and not an edit
                DefaultPropertiesForNewJobCostingHeader(jobCostingHeader);
            }
        }

        private IShipment GetShipment(Guid shipmentId)
        {
            Logger.Debug(x => x.Message(string.Format("Invoking Shipment Service to retrieve a Shipment with ID [{0}]", shipmentId)));
            var shipment = ShipmentServiceClient.GetShipment(shipmentId);
            return shipment;
        }

        /// <summary>
        /// Returns a job only when the linking service reports exactly one; a null list, zero jobs
        /// or several jobs all give null. For example, with two linked jobs Count is 2, so null
        /// comes back without calling the job service. With one, its Id is used to load the full
        /// job.
        /// </summary>
        private IJobHeader GetSingleJobLinkedToShipment(IEntityIdentifier shipmentIdentifier)
        {
            Logger.Debug(x => x.Message(string.Format("Invoking EntityLinkingService to GetJobsLinkedToShipment for ShipmentID: [{0}]", shipmentIdentifier.Id)));
            var linkedJobs = EntityLinkingServiceClient.GetJobsLinkedToShipment(shipmentIdentifier);
            if (linkedJobs == null || linkedJobs.Count != 1)
            {
                Logger.Debug(x => x.Message(
                    string.Format("More than 1 job is associated to Shipment with ID: [{0}].", shipmentIdentifier.Id) +
                     string.Format("A Job will not be present on the JobCostingHeader"))
                    );
                return null;
            }

            Logger.Debug(x => x.Message(string.Format("Found a single JobHeader associated to ShipmentID: [{0}]", shipmentIdentifier.Id)));
            // The job service result is returned as it comes, so null can reach the header from
            // here too.
            return JobServiceClient.GetJob(linkedJobs[0].Id, m_DomainEntitiesProvider);
        }

        private void DefaultPropertiesForNewJobCostingHeader(IJobCostingHeader jobCostingHeader)
        {
            // No chargeable-weight fallback applies here: gross weight is copied directly.
            // Shipment is non-null at this point because a missing shipment returned earlier.
            jobCostingHeader.ChargeableWeight = jobCostingHeader.Shipment.GrossWeight;
        }
    }
}
