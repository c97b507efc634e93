/*
 * Carries one summary record linking a declaration to an authorised trader. Both
 * DataContractSerializer and protobuf-net can serialise it, and each ProtoMember number is that
 * field's wire tag, so renumbering a member breaks exchange with peers that use the old tags.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract,
    ProtoContract]
    public class CfspDeclarationFrontierSummaryDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CfspDeclarationFrontierSummaryId { get; set; }

        [DataMember, ProtoMember(20)]
        public Guid DeclarationId { get; set; }

        [DataMember, ProtoMember(30)]
        public Guid AuthorisedTraderId { get; set; }

        [DataMember, ProtoMember(40)]
        public DateTime? TaxPointDate { get; set; }

        [DataMember, ProtoMember(50)]
        public Guid? IsdDueReportedOnFsdId { get; set; }

        /// <summary>
        /// A plain int, so an absent value deserialises as 0 and cannot be told apart from a real
        /// count of zero.
        /// </summary>
        [DataMember, ProtoMember(60)]
        public int SupplementaryDeclarationCount { get; set; }

        [DataMember, ProtoMember(70)]
        public string BranchReferenceCode { get; set; }
    }
}
