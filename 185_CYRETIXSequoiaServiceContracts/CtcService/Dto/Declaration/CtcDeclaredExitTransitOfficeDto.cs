/*
 * Holds one sequenced exit transit office reference, carried in
 * CtcDeclarationDto.DeclaredExitTransitOffices and serialised through both data contracts and
 * protobuf-net.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract]
    [ProtoContract]
    public class CtcDeclaredExitTransitOfficeDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string ReferenceNumber { get; set; }
    }
}
