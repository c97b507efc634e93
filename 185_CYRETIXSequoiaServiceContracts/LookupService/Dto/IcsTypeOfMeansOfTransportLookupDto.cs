/*
 * Holds one Ics type of means of transport row: id, string code, description and valid-from date,
 * serialized by protobuf-net tags or as a data contract.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract]
    [ProtoContract]
    public class IcsTypeOfMeansOfTransportLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid IcsTypeOfMeansOfTransportLookupId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public DateTime ValidFrom { get; set; }
    }
}
