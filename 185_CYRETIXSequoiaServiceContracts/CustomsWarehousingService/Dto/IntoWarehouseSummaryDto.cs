/*
 * Carries a short summary of one declaration and is serialized both as a WCF data contract and by
 * protobuf-net. The ProtoMember numbers are the wire tags, so each one must stay unique and
 * unchanged, or data that is already encoded will not decode into the right members.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract, ProtoContract]
    public class IntoWarehouseSummaryDto
    {
        [DataMember, ProtoMember(20)]
        public Guid DeclarationId { get; set; }

        [DataMember, ProtoMember(30)]
        public string DeclarationType { get; set; }

        [DataMember, ProtoMember(40)]
        public bool IsOffline { get; set; }

        [DataMember, ProtoMember(50)]
        public string CpcCode { get; set; }

        [DataMember, ProtoMember(60)]
        public string WarehousePremisesCode { get; set; }
        
        [DataMember, ProtoMember(70)]
        public Guid JobHeaderId { get; set; }

        [DataMember, ProtoMember(80)]
        public bool IsCdsDeclaration { get; set; }
    }
}
