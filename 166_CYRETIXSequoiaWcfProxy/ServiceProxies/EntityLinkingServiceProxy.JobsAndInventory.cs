/*
 * Implements the job, agent inventory, declaration, shipment, stock header, removals and
 * collection note linking operations of IEntityLinkingService. Every method carries the
 * WcfOperationClientInvokeLogAspect attribute, and its own body produces only the default value of
 * its response type, so anything the caller receives beyond that comes from what the attribute
 * adds to the call. The methods keep no shared state and need no call order among themselves.
 */
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceProcess;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class EntityLinkingServiceProxy : IEntityLinkingService
    {
        /// <summary>
        /// The body never reads the request and returns default, which is null when the response
        /// type is a class. The attribute above is therefore the only place where the call can be
        /// acted on.
        /// </summary>
        [WcfOperationClientInvokeLogAspect]
        public LinkAgentInventoryToJobResponse LinkAgentInventoryToJob(LinkAgentInventoryToJobRequest request)
        {
            return default(LinkAgentInventoryToJobResponse);
        }

        [WcfOperationClientInvokeLogAspect]
        public LinkJobToDeclarationResponse LinkJobToDeclaration(LinkJobToDeclarationRequest request)
        {
            return default(LinkJobToDeclarationResponse);
        }

        [WcfOperationClientInvokeLogAspect]
        public LinkAgentInventoryToDeclarationResponse LinkAgentInventoryToDeclaration(LinkAgentInventoryToDeclarationRequest request)
        {
            return default(LinkAgentInventoryToDeclarationResponse);
        }

        /// <summary>
        /// The three unlink methods mirror the three link methods above: job, declaration and agent
        /// inventory. Each has its own request and response type rather than sharing one with its
        /// link counterpart.
        /// </summary>
        [WcfOperationClientInvokeLogAspect]
        public UnlinkAgentInventoryFromJobResponse UnlinkAgentInventoryFromJob(UnlinkAgentInventoryFromJobRequest request)
        {
            return default(UnlinkAgentInventoryFromJobResponse);
        }

        [WcfOperationClientInvokeLogAspect]
        public UnlinkJobFromDeclarationResponse UnlinkJobFromDeclaration(UnlinkJobFromDeclarationRequest request)
        {
            return default(UnlinkJobFromDeclarationResponse);
        }

        [WcfOperationClientInvokeLogAspect]
        public UnlinkAgentInventoryFromDeclarationResponse UnlinkAgentInventoryFromDeclaration(UnlinkAgentInventoryFromDeclarationRequest request)
        {
            return default(UnlinkAgentInventoryFromDeclarationResponse);
        }

        [WcfOperationClientInvokeLogAspect]
        public LinkJobToShipmentResponse LinkJobToShipment(LinkJobToShipmentRequest request)
        {
            return default(LinkJobToShipmentResponse);
        }

        /// <summary>
        /// The lookups from here to GetJobLinkedToStockHeader are read operations by name, but
        /// their bodies also return only the default response, whatever the request holds.
        /// </summary>
        [WcfOperationClientInvokeLogAspect]
        public GetAgentInventoryLinkedToDeclarationResponse GetAgentInventoryLinkedToDeclaration(GetAgentInventoryLinkedToDeclarationRequest request)
        {
            return default(GetAgentInventoryLinkedToDeclarationResponse);
        }

        [WcfOperationClientInvokeLogAspect]
        public GetJobLinkedToAgentInventoryResponse GetJobLinkedToAgentInventory(GetJobLinkedToAgentInventoryRequest request)
        {
            return default(GetJobLinkedToAgentInventoryResponse);
        }

        [WcfOperationClientInvokeLogAspect]
        public GetAgentInventoryLinkedToJobResponse GetAgentInventoryLinkedToJob(GetAgentInventoryLinkedToJobRequest request)
        {
            return default(GetAgentInventoryLinkedToJobResponse);
        }

        [WcfOperationClientInvokeLogAspect]
        public GetJobLinkedToStockHeaderResponse GetJobLinkedToStockHeader(GetJobLinkedToStockHeaderRequest request)
        {
            return default(GetJobLinkedToStockHeaderResponse);
        }

        /// <summary>
        /// This method is the only one here that spells out the DeclarationService data-contract
        /// namespace for both request and response. That pins both types to that namespace, even
        /// though the EntityLinkingService data-contract namespace is also imported and could
        /// otherwise make the short names ambiguous.
        /// </summary>
        [WcfOperationClientInvokeLogAspect]
        public CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.GetJobLinkedToDeclarationResponse GetJobLinkedToDeclaration(CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.GetJobLinkedToDeclarationRequest request)
        {
            return default(CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.GetJobLinkedToDeclarationResponse);
        }

        [WcfOperationClientInvokeLogAspect]
        public LinkDeclarationItemToRemovalsResponse LinkDeclarationItemToRemovals(LinkDeclarationItemToRemovalsRequest request)
        {
            return default(LinkDeclarationItemToRemovalsResponse);
        }

        [WcfOperationClientInvokeLogAspect]
        public LinkCollectionNoteToQuanebexInventoryResponse LinkCollectionNoteToQuanebexInventory(LinkCollectionNoteToQuanebexInventoryRequest request)
        {
            return default(LinkCollectionNoteToQuanebexInventoryResponse);
        }
    }
}
