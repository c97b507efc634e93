/*
 * Carries one sequenced authorisation entry, a type plus reference number, for both
 * DataContractSerializer and protobuf-net. Changing a ProtoMember number breaks reading of data
 * encoded with the old number.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract]
    [ProtoContract]
    public class CtcAuthorisationDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string AuthorisationType { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string ReferenceNumber { get; set; }
    }
}
