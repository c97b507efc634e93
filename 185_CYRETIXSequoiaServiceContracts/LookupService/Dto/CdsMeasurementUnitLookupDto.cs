/*
 * Measurement unit lookup row with a Guid Id, Code and Description, each bound to a fixed protobuf
 * tag that both peers must share.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract, ProtoContract]
    public class CdsMeasurementUnitLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember, ProtoMember(20)]
        public string Code { get; set; }

        [DataMember, ProtoMember(30)]
        public string Description { get; set; }
    }
}
