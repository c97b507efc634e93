/*
 * One goods item inside a house consignment of a 025 release: two item numbers, a release type, a
 * description and two codes, gross and net mass, and lists of dangerous goods and packaging.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse025HouseConsignmentItemDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? GoodsItemNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public int? DeclarationGoodsItemNumber { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public int? ReleaseType { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string CusCode { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string CommodityCode { get; set; }

        /// <summary>
        /// Both lists start empty; under protobuf-net an empty list and an absent one read back
        /// alike.
        /// </summary>
        [DataMember]
        [ProtoMember(700)]
        public List<CtcDangerousGoodsDto> DangerousGoods { get; set; } = new List<CtcDangerousGoodsDto>();

        /// <summary>
        /// Masses are decimal? so a zero mass and a mass not given stay distinct, and decimal keeps
        /// values such as 0.1 exact instead of rounding them in binary.
        /// </summary>
        [DataMember]
        [ProtoMember(800)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(900)]
        public decimal? NetMass { get; set; }

        [DataMember]
        [ProtoMember(1000)]
        public List<CtcPackagingDto> Packaging { get; set; } = new List<CtcPackagingDto>();
    }
}
