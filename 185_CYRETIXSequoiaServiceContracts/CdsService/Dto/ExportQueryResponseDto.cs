/*
 * Groups an export query result: the queried DUCR or MUCR, its parent MUCR, and lists of child
 * MUCRs and DUCRs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    /// <summary>
    /// Unlike the other DTOs here, the protobuf contract does not skip the constructor, so both
    /// child lists start empty rather than null after protobuf deserialization.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ExportQueryResponseDto
    {        
        [DataMember]
        [ProtoMember(100)]
        public ExportQueriedDucrDto QueriedDucr { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public ExportQueriedMucrDto QueriedMucr { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public ExportQueriedMucrDto ParentMucr { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public List<ExportQueriedMucrDto> ChildMucrList { get; set; } = new List<ExportQueriedMucrDto>();

        [DataMember]
        [ProtoMember(500)]
        public List<ExportQueriedDucrDto> ChildDucrList { get; set; } = new List<ExportQueriedDucrDto>();
    }
}
