/*
 * Implements operations of IEntityLinkingService on EntityLinkingServiceProxy, by their names for
 * linking, unlinking and looking up job costing headers, shipments, consolidations, notes and NCTS
 * movement records. None of these methods reads its request, keeps state or calls out; each
 * returns a null response straight away. Call order therefore never matters, and a caller that
 * dereferences any returned response gets a NullReferenceException.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
  using CYRETIX;
  using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
  using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
  using System.ServiceModel;

  public partial class EntityLinkingServiceProxy : IEntityLinkingService
  {
    public GetShipmentAssociatedToJobResponse GetShipmentAssociatedToJob(GetShipmentAssociatedToJobRequest request)
    {
      // The request is never inspected, so a null argument gives the same null result as a filled
      // one, with no ArgumentNullException.
      return (GetShipmentAssociatedToJobResponse) null;
    }

    public GetParentAssociatedToJobCostingHeaderResponse GetParentAssociatedToJobCostingHeader(GetParentAssociatedToJobCostingHeaderRequest request)
    {
      return (GetParentAssociatedToJobCostingHeaderResponse) null;
    }

    public LinkJobCostingHeaderToShipmentResponse LinkJobCostingHeaderToShipment(LinkJobCostingHeaderToShipmentRequest request)
    {
      // A caller reading a status from this link response must test for null first, since no
      // response object is built here.
      return (LinkJobCostingHeaderToShipmentResponse) null;
    }

    public LinkJobCostingHeaderToConsolidationResponse LinkJobCostingHeaderToConsolidation(LinkJobCostingHeaderToConsolidationRequest request)
    {
      return (LinkJobCostingHeaderToConsolidationResponse) null;
    }

    public GetNctsDeclarationAssociatedToNctsMovementResponse GetNctsDeclarationAssociatedToNctsMovement(GetNctsDeclarationAssociatedToNctsMovementRequest request)
    {
      return (GetNctsDeclarationAssociatedToNctsMovementResponse) null;
    }

    public GetNctsArrivalAssociatedToNctsMovementResponse GetNctsArrivalAssociatedToNctsMovement(GetNctsArrivalAssociatedToNctsMovementRequest request)
    {
      return (GetNctsArrivalAssociatedToNctsMovementResponse) null;
    }

    public GetNctsUnloadingRemarksAssociatedToNctsMovementResponse GetNctsUnloadingRemarksAssociatedToNctsMovement(GetNctsUnloadingRemarksAssociatedToNctsMovementRequest request)
    {
      // Lookups return null rather than an empty response, so "nothing found" and this result look
      // the same to the caller.
      return (GetNctsUnloadingRemarksAssociatedToNctsMovementResponse) null;
    }

    public GetJobHeaderLinkedToAgentInventoryResponse GetJobHeaderLinkedToAgentInventory(GetJobHeaderLinkedToAgentInventoryRequest request)
    {
      return (GetJobHeaderLinkedToAgentInventoryResponse) null;
    }

    public LinkJobCostingHeaderToQuanebexInventoryResponse LinkJobCostingHeaderToQuanebexInventory(LinkJobCostingHeaderToQuanebexInventoryRequest request)
    {
      return (LinkJobCostingHeaderToQuanebexInventoryResponse) null;
    }

    public UnlinkJobCostingHeaderFromParentResponse UnlinkJobCostingHeaderFromParent(UnlinkJobCostingHeaderFromParentRequest request)
    {
      return (UnlinkJobCostingHeaderFromParentResponse) null;
    }

    public GetJobHeaderIdentifierLinkedToDeclarationResponse GetJobHeaderIdentifierLinkedToDeclaration(GetJobHeaderIdentifierLinkedToDeclarationRequest getJobHeaderIdentifierLinkedToDeclarationRequest)
    {
      // This parameter has a longer name than the others, but it is likewise never read.
      return (GetJobHeaderIdentifierLinkedToDeclarationResponse) null;
    }

    public GetParentAssociatedToCollectionNoteResponse GetParentAssociatedToCollectionNote(GetParentAssociatedToCollectionNoteRequest request)
    {
      return (GetParentAssociatedToCollectionNoteResponse) null;
    }

    public GetParentAssociatedToDeliveryNoteResponse GetParentAssociatedToDeliveryNote(GetParentAssociatedToDeliveryNoteRequest request)
    {
      return (GetParentAssociatedToDeliveryNoteResponse) null;
    }

    public LinkShipmentToConsolidationResponse LinkShipmentToConsolidation(LinkShipmentToConsolidationRequest request)
    {
      // With no side effects, repeated or duplicate calls with the same request all return null.
      return (LinkShipmentToConsolidationResponse) null;
    }
  }
}
