/*
 * Fills a job costing header with its consolidation when the parent identifier names a
 * consolidation. For a header that has not been saved yet (its Id is Guid.Empty), it also copies
 * the consolidation's total shipment gross weight into the chargeable weight. The steps run in
 * order: check the parent type, fetch the consolidation through a lazily created service client,
 * assign it, then apply the defaults, which read the consolidation just assigned.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;

namespace CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Defaulters
{
    public class JobCostingHeaderConsolidationDefaulter : IJobCostingHeaderDefaulter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IConsolidationServiceClient m_ConsolidationServiceClient;

        private IConsolidationServiceClient ConsolidationServiceClient
        {
            // The client is requested from the factory on first access only and then reused for
            // the life of this defaulter.
            get { return m_ConsolidationServiceClient ?? (m_ConsolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>()); }
        }

        public JobCostingHeaderConsolidationDefaulter(IServiceClientFactory serviceClientFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// Populates the <see cref="IJobCostingHeader"/> with its Consolidation. If the <see cref="IJobCostingHeader"/>
        /// is new, use the Consolidation to populate default values.
        /// </summary>
        public void PopulateJobCostingHeader(IJobCostingHeader jobCostingHeader, IEntityIdentifier parent)
        {
            // The parent type is compared with the interface name "IConsolidation". A parent of
            // any other type leaves the header untouched, so this method can be called for any
            // parent without effect.
            if (parent.EntityType != typeof (IConsolidation).Name)
            {
                return;
            }

            var consolidation = GetConsolidation(parent);

            // When the service finds no consolidation, the error is logged and the header is
            // returned unchanged rather than throwing.
            if (consolidation == null)
            {
                Logger.Error(x => x.Message("Unable to populate JobCostingHeader with Consolidation. " + "A Consolidation was not found with ID: [{0}]", (parent as IUniqueIdentifier).Id));
                return;
            }
            
            jobCostingHeader.Consolidation = consolidation;

            // An empty Id marks a header that has not been persisted, so a header that already
            // exists keeps its stored chargeable weight.
            if (jobCostingHeader.Id == Guid.Empty)
            {
                DefaultPropertiesForNewJobCostingHeader(jobCostingHeader);
            }
        }

        private IConsolidation GetConsolidation(IEntityIdentifier consolidationIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking Consolidation Service to retrieve a Consolidation with ID [{0}]", (consolidationIdentifier as IUniqueIdentifier).Id));
            return ConsolidationServiceClient.GetConsolidation(consolidationIdentifier);
        }

        private void DefaultPropertiesForNewJobCostingHeader(IJobCostingHeader jobCostingHeader)
        {
            // This relies on Consolidation having been assigned by PopulateJobCostingHeader before
            // this call.
            jobCostingHeader.ChargeableWeight = jobCostingHeader.Consolidation.TotalShipmentGrossWeight;
        }
    }
}
