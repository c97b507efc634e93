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
        /// <summary>
        /// This lookup runs inside a transaction scope, whereas
        /// GetOfflineCdsDeclarationsLinkedToJob below is marked as not requiring one.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobResponse GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to get MRN's for CDS offline export associated declaration linked to job id [{0}]", request.JobIdentifier.EntityId)));

            // A null result and an empty result both fall through to the empty response, so in
            // either case the caller sees MovementReferenceNumbers unset.
            var mrnReferences = m_DataProvider.GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(request.JobIdentifier.EntityId);

            if (mrnReferences != null && mrnReferences.Any())
            {
                // The provider's collection is placed in the response as it stands, with no
                // mapping or copying here.
                return new GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobResponse {MovementReferenceNumbers = mrnReferences };
            }
            Logger.Debug(x => x.Message(string.Format("No matching MRN's for CDS offline export associated declaration linked to job id [{0}]", request.JobIdentifier.EntityId)));
            return new GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobResponse();
        }


        // UnlinkShipmentFromConsolidation: built from EntityLinkingService.CdsAgentInventory.cs

        // GetQuanebexInventoryAssociatedToAgentInventory: built from EntityLinkingService.StockAndDep.cs


        [OperationBehavior(TransactionScopeRequired = false)]
        public GetOfflineCdsDeclarationsLinkedToJobResponse GetOfflineCdsDeclarationsLinkedToJob(GetOfflineCdsDeclarationsLinkedToJobRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to get offline CDS declarations linked to job id [{0}]", request.JobIdentifier.EntityId)));

            var offlineDeclarations = m_DataProvider.GetOfflineCdsDeclarationsLinkedToJob(request.JobIdentifier.EntityId);

            if (offlineDeclarations != null && offlineDeclarations.Any())
            {
                // Each Guid is wrapped as an ICdsOfflineImportDeclaration identifier and mapped to
                // a DTO. ToList materialises the sequence, so the response holds a list rather
                // than a deferred query over the provider result.
                return new GetOfflineCdsDeclarationsLinkedToJobResponse
                    {
                        DeclarationIdentifiers = offlineDeclarations.Select(x =>  
                            EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Cds.ICdsOfflineImportDeclaration>(x))).ToList()
                    };
            }
            // When nothing is found, the miss is logged and DeclarationIdentifiers is left unset
            // on the returned response.
            Logger.Debug(x => x.Message(string.Format("No matching offline CDS declaration IDs linked to job Id [{0}]", request.JobIdentifier.EntityId)));
            return new GetOfflineCdsDeclarationsLinkedToJobResponse();
        }

        // GetStockRecordAssociatedWithCdsOfflineImportDeclaration: built from EntityLinkingService.StockAndDep.cs


        // UnlinkCdsDeclarationFromDep: built from EntityLinkingService.StockAndDep.cs

        
        // GetDepHeaderIdentifiersLinkedToCdsDeclaration: built from EntityLinkingService.StockAndDep.cs
    }
}
