/*
 * Implements the declaration-linking operations of IEntityLinkingService on the proxy. These cover
 * links between ICS, CDS, DEP and safety-and-security declarations, jobs and shipments. Every
 * method here returns null without reading its request or calling anything else. No state is
 * shared and no call order is required. Callers must check the response object for null before
 * reading any field from it.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;

    public partial class EntityLinkingServiceProxy : IEntityLinkingService
    {
        public GetStockRecordAssociatedWithCdsOfflineImportDeclarationResponse
            GetStockRecordAssociatedWithCdsOfflineImportDeclaration(
                GetStockRecordAssociatedWithCdsOfflineImportDeclarationRequest request)
        {
            // The request is never read, so a null or malformed request causes no exception here.
            return null;
        }

        public UnlinkCdsDeclarationFromDepResponse UnlinkCdsDeclarationFromDep(
            UnlinkCdsDeclarationFromDepRequest request)
        {
            // Unlinking reports no outcome: a null response comes back whether or not a link
            // existed.
            return null;
        }

        public GetDepHeaderIdentifiersLinkedToCdsDeclarationResponse
            GetDepHeaderIdentifiersLinkedToCdsDeclaration(
                GetDepHeaderIdentifiersLinkedToCdsDeclarationRequest request)
        {
            return null;
        }

        public GetOfflineExportCdsDeclarationsLinkedToJobResponse GetOfflineExportCdsDeclarationsLinkedToJob(
            GetOfflineExportCdsDeclarationsLinkedToJobRequest getOfflineCdsExportDeclarationsLinkedToJobRequest)
        {
            // Offline export lookups by job give null rather than an empty collection.
            return null;
        }

        public GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationResponse
            GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(
                GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationRequest request)
        {
            return null;
        }

        public LinkSafetyAndSecurityDeclarationToCdsDeclarationResponse
            LinkSafetyAndSecurityDeclarationToCdsDeclaration(
                LinkSafetyAndSecurityDeclarationToCdsDeclarationRequest
                    linkSafetyAndSecurityDeclarationToCdsDeclarationRequest)
        {
            // Linking likewise returns null, so a caller cannot tell success from failure from the
            // response.
            return null;
        }

        public LinkIcsDeclarationToCdsDeclarationsResponse LinkIcsDeclarationToCdsDeclarations(
            LinkIcsDeclarationToCdsDeclarationsRequest request)
        {
            return null;
        }

        public UnlinkIcsDeclarationFromCdsDeclarationsResponse UnlinkIcsDeclarationFromCdsDeclarations(
            UnlinkIcsDeclarationFromCdsDeclarationsRequest request)
        {
            return null;
        }

        public GetIcsDeclarationLinkedToCdsDeclarationResponse GetIcsDeclarationLinkedToCdsDeclaration(
            GetIcsDeclarationLinkedToCdsDeclarationRequest request)
        {
            // Lookups such as this one return null, so code that reads an identifier or list from
            // the result must test for null first.
            return null;
        }

        public GetJobLinkedToIcsDeclarationResponse GetJobLinkedToIcsDeclaration(
            GetJobLinkedToIcsDeclarationRequest request)
        {
            return null;
        }

        public GetCdsDeclarationLinkedToIcsDeclarationResponse GetCdsDeclarationLinkedToIcsDeclaration(
            GetCdsDeclarationLinkedToIcsDeclarationRequest request)
        {
            return null;
        }

        public GetIcsDeclarationsLinkedToJobHeaderResponse GetIcsDeclarationsLinkedToJobHeader(
            GetIcsDeclarationsLinkedToJobHeaderRequest getIcsDeclarationsLinkedToJobHeaderRequest)
        {
            return null;
        }

        public GetIcsDeclarationsLinkedToShipmentResponse GetIcsDeclarationsLinkedToShipment(
            GetIcsDeclarationsLinkedToShipmentRequest getIcsDeclarationsLinkedToShipmentRequest)
        {
            // Shipment lookups follow the same rule as the job-header lookup above and give null
            // for any request.
            return null;
        }
    }
}
