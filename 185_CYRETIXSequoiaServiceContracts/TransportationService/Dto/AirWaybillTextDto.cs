/*
 * Carries a named piece of text keyed by a Guid between services, and can be serialized both as a
 * WCF data contract and with protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class AirWaybillTextDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid AirWaybillTextId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Text { get; set; }
    }
}
