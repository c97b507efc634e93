/*
 * Carries three reference strings of an export association, marked for both the data-contract
 * serializer and protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.Dto.Export
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ExportAssociationDto
    {
        /// <summary>
        /// Protobuf tags 10, 20 and 30 fix each field's identity on the wire, so renumbering them
        /// breaks existing payloads.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string DeclarationUcrPart { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Mucr { get; set; }
    }
}
