/*
 * Error DTOs for ICS and safety-and-security declarations. Each pairs a message string with an
 * optional list of extra detail lines, and both serializers read these under numbers 10 and 20.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.Error.Dto
{
    [ProtoContract]
    [DataContract]
    public class IcsDeclarationErrorDto
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public string ErrorMessage { get; set; }

        [DataMember(Order = 20), ProtoMember(20)]
        public List<string> AdditionalInformation { get; set; }
    }

    [ProtoContract]
    [DataContract]
    public class SafetyAndSecurityDeclarationErrorDto
    {
        [DataMember(Order = 10), ProtoMember(10)]
        public string ErrorMessage { get; set; }

        [DataMember(Order = 20), ProtoMember(20)]
        public List<string> AdditionalInformation { get; set; }
    }
}
