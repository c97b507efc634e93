/*
 * Holds one valuation method as a code and description keyed by a Guid, serialised by DataContract
 * and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsValuationMethodDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CdsValuationMethodId { get; set; }

        [DataMember, ProtoMember(20)]
        public string Code { get; set; }

        [DataMember, ProtoMember(30)]
        public string Description { get; set; }
    }
}
