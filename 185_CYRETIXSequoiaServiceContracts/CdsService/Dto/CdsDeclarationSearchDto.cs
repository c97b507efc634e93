/*
 * Flattens one CDS declaration into a single row of searchable fields: references, party names,
 * status strings, money totals and audit timestamps. It has no nested objects or lists, so each
 * instance serializes as one flat protobuf message or XML element.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsDeclarationSearchDto
    {
        [DataMember]
        [ProtoMember( 10 )]
        public Guid CdsDeclarationSearchId { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public string DeclarationType { get; set; }

        [DataMember]
        [ProtoMember( 30 )]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember( 40 )]
        public string BadgeCode { get; set; }

        [DataMember]
        [ProtoMember( 50 )]
        public string ConsigneeName { get; set; }

        [DataMember]
        [ProtoMember( 60 )]
        public string ConsignorName { get; set; }

        [DataMember]
        [ProtoMember( 70 )]
        public string ImporterName { get; set; }

        [DataMember]
        [ProtoMember( 80 )]
        public string ExporterName { get; set; }

        [DataMember]
        [ProtoMember( 90 )]
        public string SellerName { get; set; }

        [DataMember]
        [ProtoMember( 100 )]
        public string BuyerName { get; set; }

        [DataMember]
        [ProtoMember( 110 )]
        public string RepresentativeName { get; set; }

        [DataMember]
        [ProtoMember( 120 )]
        public string JobReference { get; set; }

        [DataMember]
        [ProtoMember( 130 )]
        public string TraderReference { get; set; }

        [DataMember]
        [ProtoMember( 140 )]
        public string Master { get; set; }

        [DataMember]
        [ProtoMember( 150 )]
        public string House { get; set; }

        [DataMember]
        [ProtoMember( 160 )]
        public string SplitReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember( 170 )]
        public string EntryNumber { get; set; }

        [DataMember]
        [ProtoMember( 180 )]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Optional timestamps use DateTime?, so an unset time stays null after a round trip
        /// instead of turning into DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember( 190 )]
        public DateTime? EntryAcceptanceTime { get; set; }

        [DataMember]
        [ProtoMember( 200 )]
        public DateTime? TaxPointDate { get; set; }

        [DataMember]
        [ProtoMember( 210 )]
        public string Route { get; set; }

        [DataMember]
        [ProtoMember( 220 )]
        public string StatusOfExportEntry { get; set; }

        /// <summary>
        /// Each money figure is its own nullable decimal. The class computes no total from the
        /// others, so whoever fills the row must set every figure, and null means unknown rather
        /// than zero.
        /// </summary>
        [DataMember]
        [ProtoMember( 230 )]
        public decimal? TotalDuty { get; set; }

        [DataMember]
        [ProtoMember( 240 )]
        public decimal? DutyPaid { get; set; }

        [DataMember]
        [ProtoMember( 250 )]
        public decimal? TotalVat { get; set; }

        [DataMember]
        [ProtoMember( 260 )]
        public decimal? VatPaid { get; set; }

        [DataMember]
        [ProtoMember( 270 )]
        public decimal? TotalOther { get; set; }

        [DataMember]
        [ProtoMember( 280 )]
        public decimal? TotalRevenue { get; set; }

        /// <summary>
        /// TotalPaid takes tag 285, between TotalRevenue at 280 and OtherPaid at 290. Only the tag
        /// numbers fix the wire layout, so moving the property elsewhere in the class would not
        /// change it.
        /// </summary>
        [DataMember]
        [ProtoMember( 285 )]
        public decimal? TotalPaid { get; set; }

        [DataMember]
        [ProtoMember( 290 )]
        public decimal? OtherPaid { get; set; }

        [DataMember]
        [ProtoMember( 300 )]
        public string CustomsStatus { get; set; }

        [DataMember]
        [ProtoMember( 310 )]
        public string MasterUcr { get; set; }

        [DataMember]
        [ProtoMember( 320 )]
        public string WarehouseId { get; set; }

        [DataMember]
        [ProtoMember( 330 )]
        public string AirportOfLoading { get; set; }

        [DataMember]
        [ProtoMember( 340 )]
        public string GoodsLocation { get; set; }

        [DataMember]
        [ProtoMember( 350 )]
        public string Representation { get; set; }

        [DataMember]
        [ProtoMember( 360 )]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Unlike ModifiedOn, CreatedDate is non-nullable. An unset value reads as
        /// DateTime.MinValue, so a null check cannot tell "not set" from a real date.
        /// </summary>
        [DataMember]
        [ProtoMember( 370 )]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        [ProtoMember( 380 )]
        public string ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember( 390 )]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember( 400 )]
        public string BorderTransportMode { get; set; }

        [DataMember]
        [ProtoMember( 410 )]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// TestDeclaration defaults to false. protobuf-net omits default values, so a row without
        /// this field on the wire reads back as a non-test declaration.
        /// </summary>
        [DataMember]
        [ProtoMember( 420 )]
        public bool TestDeclaration { get; set; }

        /// <summary>
        /// NumberOfItems is nullable, so an unknown count (null) stays distinct from a declaration
        /// with zero items.
        /// </summary>
        [DataMember]
        [ProtoMember( 430 )]
        public int? NumberOfItems { get; set; }
    }
}
