/*
 * Wraps a list of error entries; the list starts empty under protobuf-net but may be null after
 * data-contract reading of a payload without it.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityErrorResponseDto
    {
        [DataMember]
        [ProtoMember(100)]
        public List<SafetyAndSecurityErrorResponseErrorDto> Errors { get; set; } = new List<SafetyAndSecurityErrorResponseErrorDto>();
    }
}
