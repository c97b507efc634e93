/*
 * Describes one package entry for DataContractSerializer and protobuf-net. Number and Order are
 * plain ints, so protobuf-net omits a 0 and reads a missing value back as 0.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsPackageDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsPackageId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public int Number { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Marks { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public int Order { get; set; }
    }
}
