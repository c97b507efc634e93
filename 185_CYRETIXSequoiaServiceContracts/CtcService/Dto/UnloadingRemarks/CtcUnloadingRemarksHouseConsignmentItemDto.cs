/*
 * Carries one goods item of a house consignment in the unloading remarks: item numbers,
 * description, codes, masses, a reference, four child lists and a deletion flag. Both WCF's
 * DataContractSerializer and protobuf-net can read and write it. Field numbers step by 100, so a
 * string tag such as (100 << 3) | 2 = 802 takes two bytes. The gaps leave numbers free for members
 * placed between existing ones.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcUnloadingRemarksHouseConsignmentItemDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? GoodsItemNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public int? DeclarationGoodsItemNumber { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string CusCode { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string CommodityCode { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public decimal? NetMass { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public string UniqueConsignmentReference { get; set; }

        /// <summary>
        /// protobuf-net runs the constructor, so these lists read back empty rather than null;
        /// DataContractSerializer skips constructors, so a list absent from the XML stays null.
        /// </summary>
        [DataMember]
        [ProtoMember(900)]
        public List<CtcPackagingDto> PackagesAndMarks { get; set; } = new List<CtcPackagingDto>();

        [DataMember]
        [ProtoMember(1000)]
        public List<CtcUnloadingRemarksSupportingDocumentDto> SupportingDocuments { get; set; } = new List<CtcUnloadingRemarksSupportingDocumentDto>();

        [DataMember]
        [ProtoMember(1100)]
        public List<CtcDocumentDto> TransportDocuments { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(1200)]
        public List<CtcDocumentDto> AdditionalReference { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(1300)]
        public bool IsDeleted { get; set; }
    }
}
