/*
 * Transfers a vehicle registration with a Guid key and a free-text description, serializable
 * through WCF data contracts and protobuf-net alike.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class VehicleRegistrationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid VehicleRegistrationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Registration { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
