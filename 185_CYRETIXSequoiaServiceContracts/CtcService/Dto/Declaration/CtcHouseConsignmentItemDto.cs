/*
 * One goods item inside a house consignment of a declaration, serializable by both
 * DataContractSerializer and protobuf-net. It brings together item numbering, countries, the
 * consignee and supply chain actors, goods classification, masses, packaging, several document
 * lists and decimal amounts. Each protobuf tag must stay unique within the class.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract()]
    [ProtoContract()]
    public class CtcHouseConsignmentItemDto
    {
        /// <summary>
        /// GoodsItemNumber and DeclarationGoodsItemNumber are separate nullable numbers;
        /// CtcGoodsReferenceDto has a field with the same name, DeclarationGoodsItemNumber.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public int? GoodsItemNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public int? DeclarationGoodsItemNumber { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string Type { get; set; }
		
		[DataMember]
        [ProtoMember(400)]
        public string DispatchCountry { get; set; }
		
		[DataMember]
        [ProtoMember(500)]
        public string DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string TraderReferenceUcr { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public CtcPartyDto Consignee { get; set; }

        /// <summary>
        /// Every list property in this class starts empty, so code building an item can add entries
        /// without creating the list first. DataContractSerializer skips initializers, so a list
        /// missing from the XML deserializes as null.
        /// </summary>
        [DataMember]
        [ProtoMember(800)]
        public List<CtcSupplyChainActorDto> AdditionalSupplyChainActors { get; set; } = new List<CtcSupplyChainActorDto>();

        [DataMember]
        [ProtoMember(900)]
        public string GoodsDescription { get; set; }
		
		[DataMember]
        [ProtoMember(1000)]
        public string CusCode { get; set; }

        [DataMember]
        [ProtoMember(1100)]
        public string CommodityCode { get; set; }

        [DataMember]
        [ProtoMember(1200)]
        public List<CtcDangerousGoodsDto> DangerousGoods { get; set; } = new List<CtcDangerousGoodsDto>();

        /// <summary>
        /// The masses and supplementary units are nullable decimals, so an unknown value stays null
        /// instead of reading back as 0.
        /// </summary>
        [DataMember]
        [ProtoMember(1300)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(1400)]
        public decimal? NetMass { get; set; }

        [DataMember]
        [ProtoMember(1500)]
        public decimal? SupplementaryUnits { get; set; }

        [DataMember]
        [ProtoMember(1600)]
        public List<CtcPackagingDto> PackagesAndMarks { get; set; } = new List<CtcPackagingDto>();

        [DataMember]
        [ProtoMember(1700)]
        public List<CtcHouseItemPreviousDocumentDto> PreviousDocuments { get; set; } = new List<CtcHouseItemPreviousDocumentDto>();

        [DataMember]
        [ProtoMember(1800)]
        public List<CtcSupportingDocumentDto> SupportingDocuments { get; set; } = new List<CtcSupportingDocumentDto>();

        /// <summary>
        /// TransportDocuments and AdditionalReferences use the same element type, CtcDocumentDto,
        /// but are separate lists under tags 1900 and 2000.
        /// </summary>
        [DataMember]
        [ProtoMember(1900)]
        public List<CtcDocumentDto> TransportDocuments { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(2000)]
        public List<CtcDocumentDto> AdditionalReferences { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(2100)]
        public List<CtcAdditionalInformationDto> AdditionalInformation { get; set; } = new List<CtcAdditionalInformationDto>();

        [DataMember]
        [ProtoMember(2200)]
        public string TransportChargesMethodOfPayment { get; set; }

        /// <summary>
        /// The potential amounts and ValueInGbp are independent nullable decimals; nothing in this
        /// class adds them up or checks them against each other.
        /// </summary>
        [DataMember]
        [ProtoMember(2230)]
        public decimal? PotentialDuty { get; set; }

        [DataMember]
        [ProtoMember(2260)]
        public decimal? PotentialVat { get; set; }

        [DataMember]
        [ProtoMember(2290)]
        public decimal? PotentialOther { get; set; }

        [DataMember]
        [ProtoMember(2300)]
        public decimal? PotentialGuaranteeAmount { get; set; }
        
        [DataMember]
        [ProtoMember(2400)]
        public decimal? ValueInGbp { get; set; }
    }
}
