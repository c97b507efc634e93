using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns.Metadata.Attributes.Parameters.Security;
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
            var jobIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to get Frontier Declaration linked to job for Job ID: [{0}]", jobIdentifier.Id));
            var declarationIdentifiers = JobServiceClient.GetDeclarationsLinkedToJob(jobIdentifier);

            if (declarationIdentifiers == null || !declarationIdentifiers.Any())
            {
                Logger.Debug(x => x.Message("No declarations found associated to job: [{0}]", jobIdentifier.Id));
                return new GetCfspFrontierLinkedToJobResponse();
            }
            else
            {
                Logger.Debug(x => x.Message("Invoking Declaration Service to get Frontier Declaration linked to job for Job ID: [{0}]", jobIdentifier.Id));
                var cfspFrontierDeclaration = DeclarationServiceClient.DetermineCfspFrontierDeclaration(declarationIdentifiers);
                return new GetCfspFrontierLinkedToJobResponse()
                {
                    DeclarationIdentifier = cfspFrontierDeclaration != null ? EntityIdentifierDtoMapper.ToDto(cfspFrontierDeclaration) : null,
                };
            }
        }

        [TransactionScopeAspect(IsolationLevel.Serializable)]
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkOceanDocumentToShipmentResponse LinkOceanDocumentToShipment(LinkOceanDocumentToShipmentRequest request)
        {
            Logger.Debug(x => x.Message("Linking [{0}] Ocean Document to Shipment Declaration [{1}]", request.DocumentIdentifier.EntityId, request.ShipmentDeclarationIdentifier.EntityId));
            return ExecuteServiceRequest(ApiOperation.Update, request, x =>
                                                                       {
                                                                           var links = x.EntityLinkManager.LinkOceanDocumentToShipment(
                                                                                                                                       EntityIdentifierDtoMapper.ToDomain(
                                                                                                                                                                          request.DocumentIdentifier,
                                                                                                                                                                          x.DomainEntitiesProvider),
                                                                                                                                       EntityIdentifierDtoMapper.ToDomain(
                                                                                                                                                                          request.ShipmentDeclarationIdentifier,
                                                                                                                                                                          x.DomainEntitiesProvider));
                                                                           return new LinkOceanDocumentToShipmentResponse
                                                                                  {
                                                                                      LinkIdentifier = EntityIdentifierDtoMapper.ToDto(links.LinkIdentifier)
                                                                                  };
                                                                       });
        }

        [TransactionScopeAspect(IsolationLevel.Serializable)]
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkOceanDocumentToConsolidationResponse LinkOceanDocumentToConsolidation(LinkOceanDocumentToConsolidationRequest request)
        {
            Logger.Debug(x => x.Message("Linking [{0}] Ocean Document to Consolidation Declaration [{1}] at line identifier [{2}]", request.DocumentIdentifier.EntityId, request.ConsolidationDeclarationIdentifier.EntityId, request.ConsolidationLineIdentifier.EntityId));
            return ExecuteServiceRequest(ApiOperation.Update, request, x =>
                                                                       {
                                                                           var links = x.EntityLinkManager.LinkOceanDocumentToConsolidation(
                                                                                                                                            EntityIdentifierDtoMapper.ToDomain(
                                                                                                                                                                               request.DocumentIdentifier,
                                                                                                                                                                               x.DomainEntitiesProvider),
                                                                                                                                            EntityIdentifierDtoMapper.ToDomain(
                                                                                                                                                                               request.ConsolidationDeclarationIdentifier,
                                                                                                                                                                               x.DomainEntitiesProvider),
                                                                                                                                            EntityIdentifierDtoMapper.ToDomain(
                                                                                                                                                                               request.ConsolidationLineIdentifier,
                                                                                                                                                                               x.DomainEntitiesProvider));
                                                                           return new LinkOceanDocumentToConsolidationResponse
                                                                                  {
                                                                                      LinkIdentifier = EntityIdentifierDtoMapper.ToDto(links.LinkIdentifier)
                                                                                  };
                                                                       });
        }

        [TransactionScopeAspect(IsolationLevel.Serializable)]
        [OperationBehavior(TransactionScopeRequired = true)]
        public UnlinkOceanDocumentFromShipmentResponse UnlinkOceanDocumentFromShipment(UnlinkOceanDocumentFromShipmentRequest request)
        {
            Logger.Debug(x => x.Message("Unlinking [{0}] Ocean Document from Shipment Declaration [{1}]", request.DocumentIdentifier.EntityId, request.ShipmentDeclarationIdentifier.EntityId));
            return ExecuteServiceRequest(ApiOperation.Update, request, x =>
                                                                       {
                                                                           x.EntityLinkManager.UnlinkOceanDocumentFromShipment(
                                                                                                                               EntityIdentifierDtoMapper.ToDomain(
                                                                                                                                                                  request.DocumentIdentifier,
                                                                                                                                                                  x.DomainEntitiesProvider),
                                                                                                                               EntityIdentifierDtoMapper.ToDomain(
                                                                                                                                                                  request.ShipmentDeclarationIdentifier,
                                                                                                                                                                  x.DomainEntitiesProvider));
                                                                           return new UnlinkOceanDocumentFromShipmentResponse();
                                                                       });
        }

        [TransactionScopeAspect(IsolationLevel.Serializable)]
        [OperationBehavior(TransactionScopeRequired = true)]
        public UnlinkOceanDocumentFromConsolidationResponse UnlinkOceanDocumentFromConsolidation(UnlinkOceanDocumentFromConsolidationRequest request)
        {
            Logger.Debug(x => x.Message("Unlinking [{0}] Ocean Document from Consolidation Declaration [{1}] at line identifier [{2}]", request.DocumentIdentifier.EntityId, request.ConsolidationDeclarationIdentifier.EntityId, request.ConsolidationLineIdentifier.EntityId));
            return ExecuteServiceRequest(ApiOperation.Update, request, x =>
                                                                       {
                                                                           x.EntityLinkManager.UnlinkOceanDocumentFromConsolidation(
                                                                                                                              EntityIdentifierDtoMapper.ToDomain(
                                                                                                                                                                 request.DocumentIdentifier,
                                                                                                                                                                 x.DomainEntitiesProvider),
                                                                                                                              EntityIdentifierDtoMapper.ToDomain(
                                                                                                                                                                 request.ConsolidationDeclarationIdentifier,
                                                                                                                                                                 x.DomainEntitiesProvider),
                                                                                                                              EntityIdentifierDtoMapper.ToDomain(
                                                                                                                                                                 request.ConsolidationLineIdentifier,
                                                                                                                                                                 x.DomainEntitiesProvider));
                                                                           return new UnlinkOceanDocumentFromConsolidationResponse();
                                                                       });
        }

        [TransactionScopeAspect(IsolationLevel.ReadCommitted)]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetOceanDocumentLinkedToShipmentResponse GetOceanDocumentLinkedToShipment(GetOceanDocumentLinkedToShipmentRequest request)
        {
            Logger.Debug(x => x.Message("Retrieving Ocean Document linked to Shipment Declaration [{0}]", request.DocumentIdentifier.EntityId));
            return ExecuteServiceRequest(ApiOperation.Read, request, x =>
                                                                      {
                                                                          var document = x.EntityLinkManager.GetOceanDocumentLinkedToShipment(
                                                                                                                                              EntityIdentifierDtoMapper.ToDomain(
                                                                                                                                                                                 request.DocumentIdentifier,
                                                                                                                                                                                 x.DomainEntitiesProvider));
                                                                          var documentDto = document == null ? null : EntityIdentifierDtoMapper.ToDto(document.DocumentIdentifier);
                                                                          return new GetOceanDocumentLinkedToShipmentResponse
                                                                                 {
                                                                                     Document = documentDto
                                                                                 };
                                                                      });
        }

        [TransactionScopeAspect(IsolationLevel.ReadCommitted)]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetOceanDocumentLinkedToConsolidationResponse GetOceanDocumentLinkedToConsolidation(GetOceanDocumentLinkedToConsolidationRequest request)
        {
            Logger.Debug(x => x.Message("Retrieving Ocean Document linked to Consolidation Declaration [{0}]", request.DocumentIdentifier.EntityId));
            return ExecuteServiceRequest(ApiOperation.Read, request, x =>
                                                                      {
                                                                          var documentIdentifier = x.EntityLinkManager.GetOceanDocumentLinkedToConsolidation(
                                                                                                                              EntityIdentifierDtoMapper.ToDomain(
                                                                                                                                                                 request.DocumentIdentifier,
                                                                                                                                                                 x.DomainEntitiesProvider));
                                                                          var document = documentIdentifier == null ? null : EntityIdentifierDtoMapper.ToDto(documentIdentifier.DocumentIdentifier);
                                                                          var line = documentIdentifier == null ? null : EntityIdentifierDtoMapper.ToDto(documentIdentifier.LineIdentifier);
                                                                          return new GetOceanDocumentLinkedToConsolidationResponse
                                                                                 {
                                                                                     DocumentIdentifier = document,
                                                                                     LineIdentifier = line,
                                                                                 };
                                                                      });
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetDeclarationsLinkedToJobResponse GetDeclarationsLinkedToJob(GetDeclarationsLinkedToJobRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get declarations linked to job id [{0}]", request.JobIdentifier.EntityId));
            var declarationIds = m_DataProvider.GetDeclarationsLinkedToJob(request.JobIdentifier.EntityId);

            if (declarationIds == null || !declarationIds.Any())
            {
                return new GetDeclarationsLinkedToJobResponse();
            }

            var dtos = declarationIds.Select(x => EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(x))).ToList();

            return new GetDeclarationsLinkedToJobResponse
                   {
                       DeclarationIdentifiers = dtos
                   };
        }

        #endregion
    }
}
