/*
 * Empty response for disassociating pending shipment Ducrs from a consolidation.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class DisassociatePendingShipmentDucrsFromConsolidationResponse
    {
    }
}
