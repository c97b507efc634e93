/*
 * Describes one goods line of a declaration: its number, description, mass, codes, loading places,
 * parties and nested lists of documents, special mentions, containers and packages. Every list
 * starts empty through its initializer, and party fields stay null until set. Tags run in steps of
 * 100 with 1500 unused, so a new member can take any tag not already present.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityDeclarationItemDto
    {
        /// <summary>
        /// Plain int, so an item left unnumbered serializes as 0; nothing here checks that numbers
        /// are unique or sequential.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public int ItemNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string TransportChargesMethodOfPayment { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string CommercialReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string DangerousGoodsCode { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public string PlaceOfLoading { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public string PlaceOfUnloading { get; set; }

        /// <summary>
        /// As with the other lists, DataContractSerializer does not run this initializer, so a
        /// payload omitting the element can leave null, while protobuf-net constructs the object
        /// first and yields an empty list.
        /// </summary>
        [DataMember]
        [ProtoMember(900)]
        public List<SafetyAndSecurityDocumentDto> ProducedDocuments { get; set; } = new List<SafetyAndSecurityDocumentDto>();

        [DataMember]
        [ProtoMember(1000)]
        public List<SafetyAndSecuritySpecialMentionDto> SpecialMentions { get; set; } = new List<SafetyAndSecuritySpecialMentionDto>();

        [DataMember]
        [ProtoMember(1100)]
        public SafetyAndSecurityPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(1200)]
        public string CommodityCode { get; set; }

        [DataMember]
        [ProtoMember(1300)]
        public SafetyAndSecurityPartyDto Consignee { get; set; }

        [DataMember]
        [ProtoMember(1400)]
        public List<SafetyAndSecurityContainerDto> Containers { get; set; } = new List<SafetyAndSecurityContainerDto>();

        [DataMember]
        [ProtoMember(1600)]
        public List<SafetyAndSecurityPackageDto> Packages { get; set; } = new List<SafetyAndSecurityPackageDto>();

        [DataMember]
        [ProtoMember(1700)]
        public SafetyAndSecurityPartyDto NotifyParty { get; set; }
    }
}
