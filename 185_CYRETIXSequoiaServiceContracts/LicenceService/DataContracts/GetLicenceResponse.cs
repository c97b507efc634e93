/*
 * Wraps one licence DTO as protobuf field 10. The tag, not the property name, identifies the field
 * on the wire, so it must stay stable.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LicenceService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LicenceService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetLicenceResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public SequoiaLicenceDto SequoiaLicence { get; set; }
    }
}
