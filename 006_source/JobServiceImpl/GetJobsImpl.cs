/*
 * Looks up job headers, fills in their transport mode and direction from the job type, and maps
 * them to DTOs. It also gathers the jobs linked to a shipment, or to every shipment of a
 * consolidation, through the entity-linking service. GetJobsLinkedToParent picks the path from the
 * parent's entity type name. The consolidation path calls the shipment path once per shipment, so
 * every job returned goes through the same load, SetJobMode and map steps as a direct lookup. The
 * linking client is created on first use and then reused by both linked lookups.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.JobService.Constants;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;

namespace CYRETIX.Sequoia.JobService.JobServiceImpl
{
    internal class GetJobsImpl
    {
        #region Private Fields

        private readonly IJobDataProvider m_DataProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Not readonly because EntityLinkingServiceClient fills it on first access; read it
        /// through that property rather than directly, or it may still be null.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        internal GetJobsImpl(IJobDataProvider dataProvider, IServiceClientFactory serviceClientFactory)
        {
            m_DataProvider = dataProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }

        #region Private Properties

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                // The first call asks the factory for a client and stores it; later calls return
                // the stored instance without going back to the factory.
                return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Returns null when no header matches the reference. Otherwise it returns a DTO whose Mode
        /// and Type were set by SetJobMode.
        /// </summary>
        internal JobHeaderDto GetJob(string jobReference)
        {
            IJobHeader jobHeader = m_DataProvider.GetJobHeader(jobReference);
            if (jobHeader == null) return null;

            // SetJobMode changes the header itself, so it has to run before ToDto for the mapped
            // DTO to be built from the filled-in Mode and Type.
            SetJobMode(jobHeader);

            return JobHeaderDtoMapper.ToDto(jobHeader);
        }

        /// <summary>
        /// Same steps as the reference overload, but keyed by the header's Guid id.
        /// </summary>
        internal JobHeaderDto GetJob(Guid jobHeaderId)
        {
            IJobHeader jobHeader = m_DataProvider.GetJobHeader(jobHeaderId);
            if (jobHeader == null) return null;

            SetJobMode(jobHeader);

            return JobHeaderDtoMapper.ToDto(jobHeader);
        }

        /// <summary>
        /// EntityType is compared, case-sensitively, with the interface's short name, e.g.
        /// "IShipment" or "IConsolidation". Any other type only logs a warning, and the caller gets
        /// an empty list, not null. A null parentIdentifier or EntityType throws before any branch
        /// runs.
        /// </summary>
        internal IList<JobHeaderDto> GetJobsLinkedToParent(IEntityIdentifier parentIdentifier)
        {
            var jobList = new List<JobHeaderDto>();
            if (parentIdentifier.EntityType.Equals(typeof(IShipment).Name))
            {
                jobList.AddRange(GetJobsLinkedToShipment(parentIdentifier));
            }
            else if (parentIdentifier.EntityType.Equals(typeof(IConsolidation).Name))
            {
                jobList.AddRange(GetJobsLinkedToConsolidation(parentIdentifier));
            }
            else
            {
                Logger.Warn(m => m.Message(string.Format("Unexpected Entity Type {0}. Not handling retrieving Jobs related to this type.", parentIdentifier.EntityType)));
            }
            return jobList;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Two hops: consolidation to shipments through the linking service, then each shipment to
        /// its jobs. Results are appended without de-duplication, so a job linked to two shipments
        /// of the same consolidation appears twice.
        /// </summary>
        private IEnumerable<JobHeaderDto> GetJobsLinkedToConsolidation(IEntityIdentifier parentIdentifier)
        {
            Logger.Debug(m => m.Message(string.Format("Retrieving Shipments associated to Consolidation with ID [{0}]", parentIdentifier.Id)));

            IList<IEntityIdentifier> shipmentIdentifiers = EntityLinkingServiceClient.GetShipmentsAssociatedToConsolidation(parentIdentifier);

            var jobsList = new List<JobHeaderDto>();

            foreach (IEntityIdentifier identifier in shipmentIdentifiers)
            {
                jobsList.AddRange(GetJobsLinkedToShipment(identifier));
            }
            return jobsList;
        }

        /// <summary>
        /// Link identifiers whose header can no longer be loaded are skipped silently, so the
        /// result can be shorter than the link list. For example, three links with one missing
        /// header give two DTOs.
        /// </summary>
        private IEnumerable<JobHeaderDto> GetJobsLinkedToShipment(IEntityIdentifier parentIdentifier)
        {
            Logger.Debug(m => m.Message(string.Format("Retrieving Jobs associated to Shipment with ID [{0}]", parentIdentifier.Id)));

            IList<IEntityIdentifier> identifiers = EntityLinkingServiceClient.GetJobsLinkedToShipment(parentIdentifier);

            var jobList = new List<JobHeaderDto>();

            foreach (IEntityIdentifier identifier in identifiers)
            {
                var jobHeader = m_DataProvider.GetJobHeader(identifier.Id);
                if (jobHeader == null) continue;

                SetJobMode(jobHeader);

                jobList.Add(JobHeaderDtoMapper.ToDto(jobHeader));
            }

            return jobList;
        }

        /// <summary>
        /// Six JobType values map to a Mode and Type pair. For any other JobTypeId, Mode and Type
        /// keep whatever values the header already had. A null header is ignored.
        /// </summary>
        private void SetJobMode(IJobHeader jobHeader)
        {
            if (jobHeader == null) return;

            if (jobHeader.JobTypeId.Equals(JobType.AirImport))
            {
                jobHeader.Mode = "Air";
                jobHeader.Type = "Import";
            }
            else if (jobHeader.JobTypeId.Equals(JobType.AirExport))
            {
                jobHeader.Mode = "Air";
                jobHeader.Type = "Export";
            }
            else if (jobHeader.JobTypeId.Equals(JobType.OceanImport))
            {
                jobHeader.Mode = "Ocean";
                jobHeader.Type = "Import";
            }
            else if (jobHeader.JobTypeId.Equals(JobType.OceanExport))
            {
                jobHeader.Mode = "Ocean";
                jobHeader.Type = "Export";
            }
            else if (jobHeader.JobTypeId.Equals(JobType.RoadImport))
            {
                jobHeader.Mode = "Road";
                jobHeader.Type = "Import";
            }
            else if (jobHeader.JobTypeId.Equals(JobType.RoadExport))
            {
                jobHeader.Mode = "Road";
                jobHeader.Type = "Export";
            }
        }

        #endregion
    }
}
