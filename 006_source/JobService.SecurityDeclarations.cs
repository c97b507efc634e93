/*
 * Service operations that look up, link and unlink jobs with safety and security declarations and
 * ICS declarations. The lookup operations read raw ids from the job association data provider and
 * wrap them as typed entity identifiers before mapping them to DTOs. Linking, unlinking and the
 * query for unassociated jobs hand off to private helpers whose names end in 2. The file also
 * builds the list of declaration details to disassociate from a job, adding CDS declarations only
 * when that feature check passes.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService : IJobService
    {
        /// <summary>
        /// The job id is taken straight from the DTO's EntityId without mapping it to the domain.
        /// Each returned id becomes an ISafetyAndSecurityDeclaration identifier and then a DTO, in
        /// the provider's order.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSafetyAndSecurityDeclarationsLinkedToJobResponse GetSafetyAndSecurityDeclarationsLinkedToJob(GetSafetyAndSecurityDeclarationsLinkedToJobRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to get SafetyAndSecurity declarations linked to job id [{0}]", request.JobIdentifier.EntityId)));

            var safetyAndSecurityDeclarationIds = m_JobAssociationDataProvider.GetSafetyAndSecurityDeclarationsLinkedToJob(request.JobIdentifier.EntityId);

            Logger.Debug(x => x.Message("Returning SafetyAndSecurity declarations linked to a Job"));

            return new GetSafetyAndSecurityDeclarationsLinkedToJobResponse
                   {
                       SafetyAndSecurityDeclarationIdentifiers =
                           safetyAndSecurityDeclarationIds.Select(
                               safetyAndSecurityDeclarationId =>
                               EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier
                                       <ISafetyAndSecurityDeclaration>(safetyAndSecurityDeclarationId))).ToList()
                   };
        }

        /// <summary>
        /// The helper reads the job header to get its JobTypeId, stores the link with the caller's
        /// credential, and publishes a job links updated event.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public LinkSafetyAndSecurityDeclarationToJobResponse LinkSafetyAndSecurityDeclarationToJob(LinkSafetyAndSecurityDeclarationToJobRequest request)
        {
            return LinkSafetyAndSecurityDeclarationToJob2(request); // another version's body (ProducesDevAuditEvent, DataProviderResources) stood here; built from JobService.SafetyAndSecurityLinking.cs
        }

        /// <summary>
        /// The helper finds the job linked to the declaration. It returns an empty response with no
        /// change when none is linked, and publishes the event only when the job header still
        /// exists.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public UnlinkSafetyAndSecurityDeclarationFromJobResponse UnlinkSafetyAndSecurityDeclarationFromJob(UnlinkSafetyAndSecurityDeclarationFromJobRequest request)
        {
            return UnlinkSafetyAndSecurityDeclarationFromJob2(request); // another version's body (ProducesDevAuditEvent, DataProviderResources) stood here; built from JobService.SafetyAndSecurityLinking.cs
        }

        /// <summary>
        /// The declaration DTO is mapped to the domain before its id is used. The response carries
        /// a null JobIdentifier when no job is linked, and the debug line is logged only when one
        /// is.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobLinkedWithSafetyAndSecurityDeclarationResponse GetJobLinkedWithSafetyAndSecurityDeclaration(GetJobLinkedWithSafetyAndSecurityDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get job linked to Safety And Security declaration with ID: [{0}]", request.SafetyAndSecurityDeclarationIdentifier.EntityId));

            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.SafetyAndSecurityDeclarationIdentifier, m_DomainEntitiesProvider);
            var jobHeaderId = m_JobAssociationDataProvider.GetJobLinkedToSafetyAndSecurityDeclaration(declarationIdentifier.Id);

            if (jobHeaderId.HasValue)
                Logger.Debug(x => x.Message("Returning JobHeaderID: [{0}] linked with Safety And Security declaration", jobHeaderId));

            return new GetJobLinkedWithSafetyAndSecurityDeclarationResponse
            {
                JobIdentifier = jobHeaderId.HasValue ?
                        EntityIdentifierDtoMapper.ToDto(
                            m_DomainEntitiesProvider
                                .MakeEntityIdentifier<IJobHeader>(jobHeaderId.Value))
                                                   : null
            };
        }

        /// <summary>
        /// The whole query is handed to a helper; this method adds nothing to the request or the
        /// response.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsResponse GetJobsNotAssociatedWithSafetyAndSecurityDeclarations(
            GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsRequest request)
        {
            return GetJobsNotAssociatedWithSafetyAndSecurityDeclarations2(request); // another version's body (ExecuteOperation) stood here; built from JobService.IcsLinking.cs
        }

        /// <summary>
        /// Handed to a helper; this operation runs without a transaction scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public LinkIcsDeclarationToJobResponse LinkIcsDeclarationToJob(LinkIcsDeclarationToJobRequest request)
        {
            return LinkIcsDeclarationToJob2(request); // another version's body (ProducesDevAuditEvent, DataProviderResources) stood here; built from JobService.IcsLinking.cs
        }

        /// <summary>
        /// Handed to a helper; the unlink runs without a transaction scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public UnlinkIcsDeclarationFromJobResponse UnlinkIcsDeclarationFromJob(UnlinkIcsDeclarationFromJobRequest request)
        {
            return UnlinkIcsDeclarationFromJob2(request); // another version's body (ProducesDevAuditEvent, DataProviderResources) stood here; built from JobService.IcsLinking.cs
        }

        /// <summary>
        /// Same pattern as the safety and security lookup: an unlinked declaration gives a null
        /// JobIdentifier, and a linked one gives a job header identifier DTO.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobLinkedWithIcsDeclarationResponse GetJobLinkedWithIcsDeclaration(GetJobLinkedWithIcsDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get job linked to ICS declaration with ID: [{0}]", request.IcsDeclarationIdentifier.EntityId));

            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.IcsDeclarationIdentifier, m_DomainEntitiesProvider);
            var jobHeaderId = m_JobAssociationDataProvider.GetJobLinkedToIcsDeclaration(declarationIdentifier.Id);

            if (jobHeaderId.HasValue)
                Logger.Debug(x => x.Message("Returning JobHeaderID: [{0}] linked with ICS declaration", jobHeaderId));

            return new GetJobLinkedWithIcsDeclarationResponse
            {
                JobIdentifier = jobHeaderId.HasValue ?
                        EntityIdentifierDtoMapper.ToDto(
                            m_DomainEntitiesProvider
                                .MakeEntityIdentifier<IJobHeader>(jobHeaderId.Value))
                                                   : null
            };
        }

        /// <summary>
        /// Starts from the list returned by GetCheifDeclarationsLinkedToJob and appends to that
        /// list itself, so no new list is built.
        /// </summary>
        private List<DeclarationInformationArgs> GetDeclarationDetailsToDisassociate(IEntityIdentifier jobIdentifier)
        {
            var declarationDetails = GetCheifDeclarationsLinkedToJob(jobIdentifier);

            // add details of CDS declarations that have to be disassociated from the job
            if (IsCdsExportsInventoryLinkingEnabled())
            {
                // CDS declarations are added only when IsCdsExportsInventoryLinkingEnabled returns
                // true; otherwise the result holds only the entries from
                // GetCheifDeclarationsLinkedToJob.
                declarationDetails.AddRange(GetCdsDeclarationsLinkedToJob(jobIdentifier));
            }

            return declarationDetails;
        }
    }
}
