/*
 * Request to generate a standard shipping note for a parent entity under tag 10, with an integer
 * document type under tag 20. A missing document type deserializes as 0.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GenerateStandardShippingNoteRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ParentIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public int DocumentType { get; set; }
    }
}
