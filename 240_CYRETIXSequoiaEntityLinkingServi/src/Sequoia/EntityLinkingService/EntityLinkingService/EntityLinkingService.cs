using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Aspects.AuthorisationInterception;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.Subscription.DeclarationAggregator;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    public partial class EntityLinkingService : IEntityLinkingService
    {
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobResponse GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to get MRN's for CDS offline export associated declaration linked to job id [{0}]", request.JobIdentifier.EntityId)));

            var mrnReferences = m_DataProvider.GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(request.JobIdentifier.EntityId);

            if (mrnReferences != null && mrnReferences.Any())
            {
                return new GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobResponse {MovementReferenceNumbers = mrnReferences };
            }
            Logger.Debug(x => x.Message(string.Format("No matching MRN's for CDS offline export associated declaration linked to job id [{0}]", request.JobIdentifier.EntityId)));
            return new GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobResponse();
        }


        [OperationBehavior(TransactionScopeRequired = true)]
        [AuthorisationInterception(InterceptedClient.EntityLinkingService, InterceptedClientApplicationType.CrosschexClient)]
        [DeclarationAggregatorClientMethod]
        public UnlinkShipmentFromConsolidationResponse UnlinkShipmentFromConsolidation(UnlinkShipmentFromConsolidationRequest unlinkShipmentFromConsolidationRequest)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to unlink shipment Id [{0}] from a consolidation", unlinkShipmentFromConsolidationRequest.ShipmentIdentifier.EntityId)));

            m_DataProvider.UnlinkShipmentFromConsolidation(unlinkShipmentFromConsolidationRequest.ShipmentIdentifier.EntityId);

            Logger.Debug(x => x.Message(string.Format("Shipment Id [{0}] unlinked from a consolidation", unlinkShipmentFromConsolidationRequest.ShipmentIdentifier.EntityId)));

            return new UnlinkShipmentFromConsolidationResponse();
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        [AuthorisationInterception(InterceptedClient.EntityLinkingService, InterceptedClientApplicationType.CrosschexClient)]
        [DeclarationAggregatorClientMethod]
        public GetQuanebexInventoryAssociatedToAgentInventoryResponse GetQuanebexInventoryAssociatedToAgentInventory(GetQuanebexInventoryAssociatedToAgentInventoryRequest request)
        
        {
            Logger.Debug(x => x.Message(string.Format("Received request to get QUANEBEX inventory number(s) associated to agent inventory Id [{0}]", request.AgentInventoryIdentifier.EntityId)));

            var quanebexInventoryIds = m_DataProvider.GetQuanebexInventoryAssociatedToAgentInventory(request.AgentInventoryIdentifier.EntityId);

            if (quanebexInventoryIds != null && quanebexInventoryIds.Any())
            {
                return new GetQuanebexInventoryAssociatedToAgentInventoryResponse { QuanebexInventoryIds = quanebexInventoryIds};
            }
            Logger.Debug(x => x.Message(string.Format("No existing QUANEBEX inventory number(s) associated to agent inventory Id [{0}]", request.AgentInventoryIdentifier.EntityId)));
            return new GetQuanebexInventoryAssociatedToAgentInventoryResponse();
        }


        [OperationBehavior(TransactionScopeRequired = false)]
        public GetOfflineCdsDeclarationsLinkedToJobResponse GetOfflineCdsDeclarationsLinkedToJob(GetOfflineCdsDeclarationsLinkedToJobRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to get offline CDS declarations linked to job id [{0}]", request.JobIdentifier.EntityId)));

            var offlineDeclarations = m_DataProvider.GetOfflineCdsDeclarationsLinkedToJob(request.JobIdentifier.EntityId);

            if (offlineDeclarations != null && offlineDeclarations.Any())
            {
                return new GetOfflineCdsDeclarationsLinkedToJobResponse
                    {
                        DeclarationIdentifiers = offlineDeclarations.Select(x =>  
                            EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Cds.ICdsOfflineImportDeclaration>(x))).ToList()
                    };
            }
            Logger.Debug(x => x.Message(string.Format("No matching offline CDS declaration IDs linked to job Id [{0}]", request.JobIdentifier.EntityId)));
            return new GetOfflineCdsDeclarationsLinkedToJobResponse();
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        [AuthorisationInterception(InterceptedClient.EntityLinkingService, InterceptedClientApplicationType.Crosschex, InterceptedClientApplicationType.BorderOperations )]
        [DeclarationAggregatorClientMethod]
        public GetStockRecordAssociatedWithCdsOfflineImportDeclarationResponse GetStockRecordAssociatedWithCdsOfflineImportDeclaration(GetStockRecordAssociatedWithCdsOfflineImportDeclarationRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to get stock record Ids associated with CDS off-line import declaration ID [{0}]", request.CdsOfflineImportDeclarationIdentifier.EntityId)));

            var stockRecordIds = m_DataProvider.GetStockRecordAssociatedWithCdsOfflineImportDeclaration(request.CdsOfflineImportDeclarationIdentifier.EntityId);

            if (stockRecordIds != null && stockRecordIds.Any())
            {
                return new GetStockRecordAssociatedWithCdsOfflineImportDeclarationResponse { StockRecordIds = stockRecordIds };
            }
            Logger.Debug(x => x.Message(string.Format("No stock record Ids associated with CDS off-line import declaration ID [{0}]", request.CdsOfflineImportDeclarationIdentifier.EntityId)));
            return new GetStockRecordAssociatedWithCdsOfflineImportDeclarationResponse();
        }


        [OperationBehavior(TransactionScopeRequired = true)]
        [AuthorisationInterception(InterceptedClient.EntityLinkingService, InterceptedClientApplicationType.CrosschexClient)]
        [DeclarationAggregatorClientMethod]
        public UnlinkCdsDeclarationFromDepResponse UnlinkCdsDeclarationFromDep(UnlinkCdsDeclarationFromDepRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to unlink DEP with ID [{0}] from CDS offline declaration with ID [{1}]", 
                request.DepHeaderIdentifier.EntityId, request.CdsDeclarationIdentifier.EntityId)));

            var numberOfUnlinkedDeps = m_DataProvider.UnlinkDepHeaderFromCdsOfflineImportDeclaration(request.DepHeaderIdentifier.EntityId, request.CdsDeclarationIdentifier.EntityId);

            Logger.Debug(x => x.Message(string.Format("Unlinked [{0}] DEP(s) from CDS offline declaration with ID [{1}]", numberOfUnlinkedDeps ?? 0, request.CdsDeclarationIdentifier.EntityId)));

            return new UnlinkCdsDeclarationFromDepResponse { NumberOfUnlinkedDepHeaders =  numberOfUnlinkedDeps ?? 0};
        }

        
        [OperationBehavior(TransactionScopeRequired = true)]
        [AuthorisationInterception(InterceptedClient.EntityLinkingService, InterceptedClientApplicationType.CrosschexClient)]
        [DeclarationAggregatorClientMethod]
        public GetDepHeaderIdentifiersLinkedToCdsDeclarationResponse GetDepHeaderIdentifiersLinkedToCdsDeclaration(GetDepHeaderIdentifiersLinkedToCdsDeclarationRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to get DEP header IDs linked to a CDS offline import declaration with ID [{0}]", request.CdsOfflineImportDeclarationIdentifier.EntityId)));

            var depHeaders = m_DataProvider.GetDepHeaderIdentifiersLinkedToCdsDeclaration(request.CdsOfflineImportDeclarationIdentifier.EntityId);

            if (depHeaders != null && depHeaders.Any())
            {
                return new GetDepHeaderIdentifiersLinkedToCdsDeclarationResponse { DepHeaderIdentifiers = depHeaders };
            }
            Logger.Debug(x => x.Message(string.Format("No matching DEP header IDs linked to a CDS offline import declaration with ID [{0}]", request.CdsOfflineImportDeclarationIdentifier.EntityId)));
            return new GetDepHeaderIdentifiersLinkedToCdsDeclarationResponse();
        }
    }
}
