/*
 * DTO for a Dep response, linked to its header through DepHeaderId and serialized by both
 * DataContract and protobuf-net. The ICS code, entry route and export entry status travel as
 * nested lookup DTOs rather than raw ids.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DepService.Dto
{
    /// <summary>
    /// This DTO represents a Dep response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DepResponseDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid DepResponseId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid DepHeaderId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public IcsCodeLookupDto IcsCode { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public EntryRouteLookupDto EntryRoute { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public StatusOfExportEntryLookupDto StatusOfExportEntry { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public DateTime GoodsArrivalDateTime { get; set; }

        /// <summary>
        /// The DataContract member name is the property name exactly as spelled, so changing its
        /// casing would change the contract.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string EpuNUmber { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public DateTime ResponseDateTime { get; set; }
    }
}
