/*
 * Holds one coded additional-information string, serialized under protobuf tag 100.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    [DataContract]
    [ProtoContract]
    public class SafetyAndSecuritySpecialMentionDto
    {
        [DataMember]
        [ProtoMember(100)]
        public string AdditionalInformationCoded { get; set; }

    }
}
