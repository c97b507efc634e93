/*
 * Describes border transport by nationality and identification number strings, with protobuf tags
 * 100 and 200.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityTransportAtBorderDto
    {
        [DataMember]
        [ProtoMember(100)]
        public string Nationality { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string IdentificationNumber { get; set; }
    }
}
