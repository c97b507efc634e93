/*
 * Two read-only lookups of the declarations tied to a job, both run without a required transaction
 * scope. The frontier lookup turns the job DTO into a domain identifier and gets the job's
 * declarations through the job service client. It then hands that whole set to the declaration
 * service client, which picks the single declaration returned. The plain lookup reads declaration
 * IDs straight from the data provider and wraps each as an IGbDeclaration identifier. In both
 * operations, a job with no declarations yields an empty response rather than an error.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Security.Aop.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Interceptors;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    public partial class EntityLinkingService : IEntityLinkingService
    {
        #region Public Methods

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCfspFrontierLinkedToJobResponse GetCfspFrontierLinkedToJob(GetCfspFrontierLinkedToJobRequest request)
        {
            // The domain identifier, built with the domain entities provider, is the form both the
            // job service and the declaration service clients take.
            var jobIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to get Frontier Declaration linked to job for Job ID: [{0}]", jobIdentifier.Id));
            // This path goes through the job service client, whereas GetDeclarationsLinkedToJob
            // below reads the data provider directly.
            var declarationIdentifiers = JobServiceClient.GetDeclarationsLinkedToJob(jobIdentifier);

            // With no declarations, the declaration service is never called, and the response's
            // DeclarationIdentifier is left unset.
            if (declarationIdentifiers == null || !declarationIdentifiers.Any())
            {
                Logger.Debug(x => x.Message("No declarations found associated to job: [{0}]", jobIdentifier.Id));
                return new GetCfspFrontierLinkedToJobResponse();
            }
            else
            {
                Logger.Debug(x => x.Message("Invoking Declaration Service to get Frontier Declaration linked to job for Job ID: [{0}]", jobIdentifier.Id));
                // Which declaration counts as the frontier one is decided by the declaration
                // service from the full list passed in. The result may be null.
                var cfspFrontierDeclaration = DeclarationServiceClient.DetermineCfspFrontierDeclaration(declarationIdentifiers);
                // A null frontier result maps to a null DeclarationIdentifier instead of being
                // passed to ToDto.
                return new GetCfspFrontierLinkedToJobResponse()
                {
                    DeclarationIdentifier = cfspFrontierDeclaration != null ? EntityIdentifierDtoMapper.ToDto(cfspFrontierDeclaration) : null,
                };
            }
        }

        // LinkOceanDocumentToShipment: built from EntityLinkingService.OceanDocuments.cs

        // LinkOceanDocumentToConsolidation: built from EntityLinkingService.OceanDocuments.cs

        // UnlinkOceanDocumentFromShipment: built from EntityLinkingService.OceanDocuments.cs

        // UnlinkOceanDocumentFromConsolidation: built from EntityLinkingService.OceanDocuments.cs

        // GetOceanDocumentLinkedToShipment: built from EntityLinkingService.OceanDocuments.cs

        // GetOceanDocumentLinkedToConsolidation: built from EntityLinkingService.OceanDocuments.cs

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetDeclarationsLinkedToJobResponse GetDeclarationsLinkedToJob(GetDeclarationsLinkedToJobRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get declarations linked to job id [{0}]", request.JobIdentifier.EntityId));
            // The request's EntityId is used as-is, with no conversion to a domain identifier and
            // no check of its entity type.
            var declarationIds = m_DataProvider.GetDeclarationsLinkedToJob(request.JobIdentifier.EntityId);

            // A null or empty result returns a response with DeclarationIdentifiers unassigned.
            if (declarationIds == null || !declarationIds.Any())
            {
                return new GetDeclarationsLinkedToJobResponse();
            }

            // Every returned ID is typed as IGbDeclaration. Provider order is kept, so three IDs
            // give three DTOs in the same order.
            var dtos = declarationIds.Select(x => EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(x))).ToList();

            return new GetDeclarationsLinkedToJobResponse
                   {
                       DeclarationIdentifiers = dtos
                   };
        }

        #endregion
    }
}
