using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using PostSharp.Extensibility;
using PostSharp.Aspects;


namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies{
/// <summary>
/// Represents an RPC proxy for invoking methods on <see cref="EntityLinkingServiceProxy"/>.
/// </summary>
public partial class EntityLinkingServiceProxy : IEntityLinkingService
{
    /// <summary>
    /// Represents a message queue invokation on <see cref="LinkCollectionNoteToAgentInventory"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public LinkCollectionNoteToAgentInventoryResponse LinkCollectionNoteToAgentInventory(LinkCollectionNoteToAgentInventoryRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="LinkDeliveryNoteToShipment"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public LinkDeliveryNoteToShipmentResponse LinkDeliveryNoteToShipment(LinkDeliveryNoteToShipmentRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="LinkDeliveryNoteToConsolidation"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public LinkDeliveryNoteToConsolidationResponse LinkDeliveryNoteToConsolidation(LinkDeliveryNoteToConsolidationRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="UnlinkCollectionNoteFromQuanebexInventory"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public UnlinkCollectionNoteFromQuanebexInventoryResponse UnlinkCollectionNoteFromQuanebexInventory(UnlinkCollectionNoteFromQuanebexInventoryRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="UnlinkCollectionNoteFromAgentInventory"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public UnlinkCollectionNoteFromAgentInventoryResponse UnlinkCollectionNoteFromAgentInventory(UnlinkCollectionNoteFromAgentInventoryRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="UnlinkDeliveryNoteFromShipment"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public UnlinkDeliveryNoteFromShipmentResponse UnlinkDeliveryNoteFromShipment(UnlinkDeliveryNoteFromShipmentRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="UnlinkDeliveryNoteFromConsolidation"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public UnlinkDeliveryNoteFromConsolidationResponse UnlinkDeliveryNoteFromConsolidation(UnlinkDeliveryNoteFromConsolidationRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="UnlinkDeliveryNoteFromJob"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public UnlinkDeliveryNoteFromJobResponse UnlinkDeliveryNoteFromJob(UnlinkDeliveryNoteFromJobRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="UnlinkCollectionNoteFromJob"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public UnlinkCollectionNoteFromJobResponse UnlinkCollectionNoteFromJob(UnlinkCollectionNoteFromJobRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="GetCollectionNoteForQuanebexInventory"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public GetCollectionNoteForQuanebexInventoryResponse GetCollectionNoteForQuanebexInventory(GetCollectionNoteForQuanebexInventoryRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="GetCollectionNoteForAgentInventory"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public GetCollectionNoteForAgentInventoryResponse GetCollectionNoteForAgentInventory(GetCollectionNoteForAgentInventoryRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="GetDeliveryNoteForShipment"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public GetDeliveryNoteForShipmentResponse GetDeliveryNoteForShipment(GetDeliveryNoteForShipmentRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="GetDeliveryNoteForConsolidation"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public GetDeliveryNoteForConsolidationResponse GetDeliveryNoteForConsolidation(GetDeliveryNoteForConsolidationRequest request)
    {
        return null;
    }
    /// <summary>
    /// Represents a message queue invokation on <see cref="GetCollectionNoteForJob"/>.
    /// </summary>
    [OnMethodInvokeMq]
    public GetCollectionNoteForJobResponse GetCollectionNoteForJob(GetCollectionNoteForJobRequest request)
    {
        return null;
    }
}
}
