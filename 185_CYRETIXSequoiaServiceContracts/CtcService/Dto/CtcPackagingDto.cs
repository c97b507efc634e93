/*
 * Holds one packaging entry: its position, package type, package count and shipping marks. Each
 * value is optional and serialized under both the DataContract and protobuf attributes.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcPackagingDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public int? NumberOfPackages { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string ShippingMarks { get; set; }
    }
}
