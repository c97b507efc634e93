/*
 * Describes one goods item within a transit declaration. Each item carries its own declaration
 * type, countries, parties and payment method alongside goods data such as commodity code and
 * masses. It owns child lists of containers, produced documents, packages, previous documents,
 * special mentions and sensitive goods, which the constructor initializes empty. As in the other
 * DTOs here, every property has both a data contract member and a protobuf tag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsDeclarationItemDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid NctsDeclarationItemId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public NctsDeclarationTypeLookupDto DeclarationType { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public CountryLookupDto DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public CountryLookupDto DispatchCountry { get; set; }

        /// <summary>
        /// ItemNumber is a plain int, so an unset item reads as 0. Nothing in this type checks that
        /// numbers are unique or sequential within a declaration.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public int ItemNumber { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string CommodityCode { get; set; }

        /// <summary>
        /// Masses are nullable doubles with no unit or range enforced by the type; null means no
        /// value was supplied.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public double? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public double? NetMass { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public IList<string> Containers { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public NctsPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public NctsPartyDto Consignee { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public IList<NctsDeclarationProducedDocumentDto> ProducedDocuments { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public IList<NctsDeclarationPackageDto> Packages { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public IList<NctsDeclarationPreviousDocumentDto> PreviousDocuments { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public IList<NctsDeclarationSpecialMentionDto> SpecialMentions { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public IList<NctsSensitiveGoodsDto> SensitiveGoods { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public NctsPartyDto SecurityConsignor { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public NctsPartyDto SecurityConsignee { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public MethodOfPaymentLookupDto MethodOfPayment { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string CommercialReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public string UnDangerousGoodsCode { get; set; }

        /// <summary>
        /// Six lists are created empty here. protobuf-net appends decoded elements to them, while
        /// the data contract serializer skips this constructor and can leave them null.
        /// </summary>
        public NctsDeclarationItemDto()
        {
            Containers = new List<string>();
            ProducedDocuments = new List<NctsDeclarationProducedDocumentDto>();
            Packages = new List<NctsDeclarationPackageDto>();
            PreviousDocuments = new List<NctsDeclarationPreviousDocumentDto>();
            SpecialMentions = new List<NctsDeclarationSpecialMentionDto>();
            SensitiveGoods = new List<NctsSensitiveGoodsDto>();
        }
    }
}
