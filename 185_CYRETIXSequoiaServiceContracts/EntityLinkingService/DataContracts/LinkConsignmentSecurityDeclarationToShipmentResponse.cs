using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    /// <summary>
    /// Link Consignment Security Declaration to Shipment
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class LinkConsignmentSecurityDeclarationToShipmentResponse
    {
    }
}
