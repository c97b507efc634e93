/*
 * Request contract identifying a shipment and a job by string references rather than identifier
 * DTOs.
 */
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class LinkJobToShipmentRequest
    {
        /// <summary>
        /// May be null; nothing here validates it.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string ShipmentReference { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string JobReference { get; set; }
    }
}
