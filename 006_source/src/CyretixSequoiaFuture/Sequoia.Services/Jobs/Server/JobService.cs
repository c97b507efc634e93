using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.UnityFactory;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Common.AuditSettings;
using CYRETIX.Sequoia.Service.Contracts.Common.ServiceContexts;
using CYRETIX.Sequoia.Service.Contracts.Common.ServiceRequests;
using CYRETIX.Sequoia.Service.Contracts.Common.ServiceResponses;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Versioning.ServiceContract;
using CYRETIX.Sequoia.Service.Contracts.Versioning.ServiceOperation;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.IcsDeclaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService : IJobService
    {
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

        [OperationBehavior(TransactionScopeRequired = false)]
        public LinkSafetyAndSecurityDeclarationToJobResponse LinkSafetyAndSecurityDeclarationToJob(LinkSafetyAndSecurityDeclarationToJobRequest request)
        {
            return ProducesDevAuditEvent(
                eventName: DataProviderResources.LinkSafetyAndSecurityDeclarationToJobAuditEventName,
                request: request,
                body: (req) =>
                {
                    var jobIdentifier = EntityIdentifierDtoMapper.ToDomain(
                        req.JobIdentifier, m_DomainEntitiesProvider);
                    ProducesDetailedAndLiteDataAuditSetting(req, "Link", jobIdentifier);

                    foreach (var icsDeclarationIdentifierDto in req.SafetyAndSecurityDeclarationIdentifiers)
                    {
                        var icsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(
                            icsDeclarationIdentifierDto, m_DomainEntitiesProvider);

                        var message = DataProviderResources.RequestToLinkJobToSafetyAndSecurityDeclarationMessageText;
                        ProducesDetailedAndLiteDataAuditSetting(req, GeneratedResources.InfoLowercaseLevelText, message, jobIdentifier, icsDeclarationIdentifier);
                    }
                });
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public UnlinkSafetyAndSecurityDeclarationFromJobResponse UnlinkSafetyAndSecurityDeclarationFromJob(UnlinkSafetyAndSecurityDeclarationFromJobRequest request)
        {
            return ProducesDevAuditEvent(
                eventName: DataProviderResources.UnlinkSafetyAndSecurityDeclarationFromJobAuditEventName,
                request: request,
                body: (req) =>
                {
                    var jobIdentifier = EntityIdentifierDtoMapper.ToDomain(
                        req.JobIdentifier, m_DomainEntitiesProvider);
                    ProducesDetailedAndLiteDataAuditSetting(req, "Unlink", jobIdentifier);

                    var declarationDetails = GetCdsDeclarationsLinkedToJob(jobIdentifier);

                    if (declarationDetails.Count != 0)
                    {
                        var message = GetAuditComment(declarationDetails);
                        ProducesDetailedAndLiteDataAuditSetting(req, GeneratedResources.InfoLowercaseLevelText, message);
                    }
                });
        }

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

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsResponse GetJobsNotAssociatedWithSafetyAndSecurityDeclarations(
            GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsRequest request)
        {
            return ExecuteOperation(
                    "Job.GetJobsNotAssociatedWithSafetyAndSecurityDeclarations",
                    request,
                    GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsBody);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public LinkIcsDeclarationToJobResponse LinkIcsDeclarationToJob(LinkIcsDeclarationToJobRequest request)
        {
            return ProducesDevAuditEvent(
                eventName: DataProviderResources.LinkIcsDeclarationToJobAuditEventName,
                request: request,
                body: (req) =>
                {
                    var jobIdentifier = EntityIdentifierDtoMapper.ToDomain(req.JobIdentifier, m_DomainEntitiesProvider);
                    ProducesDetailedAndLiteDataAuditSetting(req, "Link", jobIdentifier);

                    var icsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(
                        req.IcsDeclarationIdentifier, m_DomainEntitiesProvider);

                    var message = DataProviderResources.RequestToLinkJobToIcsDeclarationMessageText;
                    ProducesDetailedAndLiteDataAuditSetting(req, GeneratedResources.InfoLowercaseLevelText, message, jobIdentifier, icsDeclarationIdentifier);
                });
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public UnlinkIcsDeclarationFromJobResponse UnlinkIcsDeclarationFromJob(UnlinkIcsDeclarationFromJobRequest request)
        {
            return ProducesDevAuditEvent(
                eventName: DataProviderResources.UnlinkIcsDeclarationFromJobAuditEventName,
                request: request,
                body: (req) =>
                {
                    var jobIdentifier = EntityIdentifierDtoMapper.ToDomain(req.JobIdentifier, m_DomainEntitiesProvider);
                    ProducesDetailedAndLiteDataAuditSetting(req, "Unlink", jobIdentifier);

                    var declarationDetails = GetCheifDeclarationsLinkedToJob(jobIdentifier);

                    if (declarationDetails.Count != 0)
                    {
                        var message = GetAuditComment(declarationDetails);
                        ProducesDetailedAndLiteDataAuditSetting(req, GeneratedResources.InfoLowercaseLevelText, message);
                    }
                });
        }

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

        private List<DeclarationInformationArgs> GetDeclarationDetailsToDisassociate(IEntityIdentifier jobIdentifier)
        {
            var declarationDetails = GetCheifDeclarationsLinkedToJob(jobIdentifier);

            // add details of CDS declarations that have to be disassociated from the job
            if (IsCdsExportsInventoryLinkingEnabled())
            {
                declarationDetails.AddRange(GetCdsDeclarationsLinkedToJob(jobIdentifier));
            }

            return declarationDetails;
        }
    }
}
