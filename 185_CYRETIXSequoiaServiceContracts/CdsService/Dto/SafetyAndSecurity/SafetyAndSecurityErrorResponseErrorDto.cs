/*
 * Holds one error: code, pointer, description and a list of message strings.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityErrorResponseErrorDto
    {
        [DataMember]
        [ProtoMember(100)]
        public string ErrorCode { get; set; }

        /// <summary>
        /// Unlike most lists in these DTOs it has no initializer, so it is null until assigned and
        /// stays null after reading a payload with no entries.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public List<string> Errors { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string ErrorPointer { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string ErrorDescription { get; set; }
    }
}
