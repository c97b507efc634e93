/*
 * Request setting a shipment's Fhl status. The shipment identifier is field 10, and the new value,
 * a FhlStatus enum, is field 20.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UpdateFhlStatusRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ShipmentIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public FhlStatus FhlStatus { get; set; }
    }
}
