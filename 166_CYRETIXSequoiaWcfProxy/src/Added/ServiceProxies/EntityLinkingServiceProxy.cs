// Written for the build: the IEntityLinkingService members that no piece of the proxy held; each hands the call on to the service.

using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class EntityLinkingServiceProxy
    {
        public GetCfspFrontierLinkedToJobResponse GetCfspFrontierLinkedToJob(GetCfspFrontierLinkedToJobRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().GetCfspFrontierLinkedToJob(request);
        }

        public GetConsignmentSecurityDeclarationLinkedToConsolidationResponse GetConsignmentSecurityDeclarationLinkedToConsolidation(GetConsignmentSecurityDeclarationLinkedToConsolidationRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().GetConsignmentSecurityDeclarationLinkedToConsolidation(request);
        }

        public GetConsignmentSecurityDeclarationLinkedToShipmentResponse GetConsignmentSecurityDeclarationLinkedToShipment(GetConsignmentSecurityDeclarationLinkedToShipmentResquest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().GetConsignmentSecurityDeclarationLinkedToShipment(request);
        }

        public GetDeclarationsLinkedToJobResponse GetDeclarationsLinkedToJob(GetDeclarationsLinkedToJobRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().GetDeclarationsLinkedToJob(request);
        }

        public GetJobCostingHeaderIdentifierAssociatedToParentResponse GetJobCostingHeaderIdentifierAssociatedToParent(GetJobCostingHeaderIdentifierAssociatedToParentRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().GetJobCostingHeaderIdentifierAssociatedToParent(request);
        }

        public GetJobsLinkedToShipmentResponse GetJobsLinkedToShipment(GetJobsLinkedToShipmentRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().GetJobsLinkedToShipment(request);
        }

        public GetOceanDocumentLinkedToConsolidationResponse GetOceanDocumentLinkedToConsolidation(GetOceanDocumentLinkedToConsolidationRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().GetOceanDocumentLinkedToConsolidation(request);
        }

        public GetOceanDocumentLinkedToShipmentResponse GetOceanDocumentLinkedToShipment(GetOceanDocumentLinkedToShipmentRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().GetOceanDocumentLinkedToShipment(request);
        }

        public LinkConsignmentSecurityDeclarationToConsolidationResponse LinkConsignmentSecurityDeclarationToConsolidation(LinkConsignmentSecurityDeclarationToConsolidationRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().LinkConsignmentSecurityDeclarationToConsolidation(request);
        }

        public LinkOceanDocumentToConsolidationResponse LinkOceanDocumentToConsolidation(LinkOceanDocumentToConsolidationRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().LinkOceanDocumentToConsolidation(request);
        }

        public LinkOceanDocumentToShipmentResponse LinkOceanDocumentToShipment(LinkOceanDocumentToShipmentRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().LinkOceanDocumentToShipment(request);
        }

        public UnlinkConsignmentSecurityDeclarationFromConsolidationResponse UnlinkConsignmentSecurityDeclarationFromConsolidation(UnlinkConsignmentSecurityDeclarationFromConsolidationRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().UnlinkConsignmentSecurityDeclarationFromConsolidation(request);
        }

        public UnlinkOceanDocumentFromConsolidationResponse UnlinkOceanDocumentFromConsolidation(UnlinkOceanDocumentFromConsolidationRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().UnlinkOceanDocumentFromConsolidation(request);
        }

        public UnlinkOceanDocumentFromShipmentResponse UnlinkOceanDocumentFromShipment(UnlinkOceanDocumentFromShipmentRequest request)
        {
            return ServiceChannel.Create<IEntityLinkingService>().UnlinkOceanDocumentFromShipment(request);
        }
    }
}
