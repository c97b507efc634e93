/*
 * Carries one worksheet line as a single flat record for both WCF data-contract serialization and
 * protobuf-net. It mixes header-level fields (header id, type, reference, status), row and
 * row-item identifiers, goods, valuation and duty values, up to five document entries, consignor
 * and consignee details and up to five AI statement entries. The type holds no logic and no shared
 * state: every value is a settable auto-property, so callers fill it field by field and the
 * serializers copy it as it stands. Repeated groups are spread over numbered properties rather
 * than collections, so a record can carry at most five of each.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto
{
    /// <summary>
    /// Each property needs both a DataMember and a ProtoMember attribute: with no Order on
    /// DataMember, protobuf-net reads only ProtoMember, and DataContractSerializer reads only
    /// DataMember. With no Name given, the data-contract member name is the property name, so
    /// renaming a property breaks data-contract peers even though its protobuf tag stays the same.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class TransitionalDataDto
    {
        /// <summary>
        /// Protobuf tags step by ten, which leaves free numbers between neighbours for new members.
        /// A tag already in use must keep both its number and its type, because protobuf-net
        /// matches payloads by tag alone; a changed tag makes old data land in the wrong property
        /// or be dropped.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid WorksheetRowId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid WorksheetHeaderId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public Guid WorksheetRowItemID { get; set; }

        /// <summary>
        /// Identifiers are non-nullable Guids, so an unset one reads as Guid.Empty, not null. The
        /// ID suffix here is cased differently from WorksheetRowId, and data-contract names are
        /// case-sensitive, so the other side must match this spelling exactly.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public Guid DeclarationItemID { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public Guid DeclarationID { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string WorksheetType { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string WorksheetReference { get; set; }

        /// <summary>
        /// Status and the two numbering fields are plain ints, so a value that was never set reads
        /// as 0. By default protobuf-net does not write a zero, so after a round trip a 0 and an
        /// absent value cannot be told apart.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public int WorksheetStatus { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public int LineNumber { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public int ItemNumber { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string OrderNumber { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string ProductCode { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string Sku { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string DispatchCountry { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string OriginCountry { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public string CommodityCode { get; set; }

        /// <summary>
        /// Masses, quantities and money amounts are nullable decimals, so null means no value
        /// rather than zero. protobuf-net leaves a null out of the payload, and the reader gets
        /// null back.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public decimal? ItemGrossMass { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string PreferenceCode { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string CustomsProcedureCode { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public decimal? ItemNetMass { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public string QuotaOrderNumber { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public decimal? Quantity { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string Currency { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public decimal? UnitPrice { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public decimal? TotalValue { get; set; }

        [DataMember]
        [ProtoMember(280)]
        public string ValuationMethodCode { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public decimal? ItemThirdQuantity { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string ValuationAdjustmentCode { get; set; }

        [DataMember]
        [ProtoMember(310)]
        public decimal? ValuationAdjustmentPercentage { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public decimal? ItemStatisticalValue { get; set; }

        [DataMember]
        [ProtoMember(330)]
        public string UnDangerousGoodsCode { get; set; }

        [DataMember]
        [ProtoMember(340)]
        public string DutyType { get; set; }

        /// <summary>
        /// DutyRate and VatRate are held as text, so nothing here checks that they parse as
        /// numbers; any arithmetic on them needs its own parsing.
        /// </summary>
        [DataMember]
        [ProtoMember(350)]
        public string DutyRate { get; set; }

        [DataMember]
        [ProtoMember(360)]
        public string VatRate { get; set; }

        /// <summary>
        /// Unlike the line and item numbers, the package count is nullable, so a count of 0 stays
        /// distinct from no count at all.
        /// </summary>
        [DataMember]
        [ProtoMember(370)]
        public int? PackagesNumberOf { get; set; }

        [DataMember]
        [ProtoMember(380)]
        public string PackageKind { get; set; }

        [DataMember]
        [ProtoMember(390)]
        public string PackagesMarksAndNumbers { get; set; }

        /// <summary>
        /// Documents use five fixed groups of code, reference and status. The unsuffixed group is
        /// the first, and the groups suffixed 2 to 5 follow. Each triple takes three consecutive
        /// tags, for example 400, 410 and 420 for the first group and 520, 530 and 540 for the
        /// fifth.
        /// </summary>
        [DataMember]
        [ProtoMember(400)]
        public string DocumentCode { get; set; }

        [DataMember]
        [ProtoMember(410)]
        public string DocumentReference { get; set; }

        [DataMember]
        [ProtoMember(420)]
        public string DocumentStatus { get; set; }

        [DataMember]
        [ProtoMember(430)]
        public string DocumentCode2 { get; set; }

        [DataMember]
        [ProtoMember(440)]
        public string DocumentReference2 { get; set; }

        [DataMember]
        [ProtoMember(450)]
        public string DocumentStatus2 { get; set; }

        [DataMember]
        [ProtoMember(460)]
        public string DocumentCode3 { get; set; }

        [DataMember]
        [ProtoMember(470)]
        public string DocumentReference3 { get; set; }

        [DataMember]
        [ProtoMember(480)]
        public string DocumentStatus3 { get; set; }

        [DataMember]
        [ProtoMember(490)]
        public string DocumentCode4 { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string DocumentReference4 { get; set; }

        [DataMember]
        [ProtoMember(510)]
        public string DocumentStatus4 { get; set; }

        [DataMember]
        [ProtoMember(520)]
        public string DocumentCode5 { get; set; }

        [DataMember]
        [ProtoMember(530)]
        public string DocumentReference5 { get; set; }

        [DataMember]
        [ProtoMember(540)]
        public string DocumentStatus5 { get; set; }

        /// <summary>
        /// Consignor and consignee each take the same six fields in the same order, at tags 550 to
        /// 600 and 610 to 660. Each consignee tag is therefore its consignor counterpart plus 60;
        /// for example, ConsignorCity is 580 and ConsigneeCity is 640.
        /// </summary>
        [DataMember]
        [ProtoMember(550)]
        public string ConsignorTid { get; set; }

        [DataMember]
        [ProtoMember(560)]
        public string ConsignorName { get; set; }

        [DataMember]
        [ProtoMember(570)]
        public string ConsignorStreet { get; set; }

        [DataMember]
        [ProtoMember(580)]
        public string ConsignorCity { get; set; }

        [DataMember]
        [ProtoMember(590)]
        public string ConsignorPostCode { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string ConsignorCountry { get; set; }

        [DataMember]
        [ProtoMember(610)]
        public string ConsigneeTid { get; set; }

        [DataMember]
        [ProtoMember(620)]
        public string ConsigneeName { get; set; }

        [DataMember]
        [ProtoMember(630)]
        public string ConsigneeStreet { get; set; }

        [DataMember]
        [ProtoMember(640)]
        public string ConsigneeCity { get; set; }

        [DataMember]
        [ProtoMember(650)]
        public string ConsigneePostCode { get; set; }

        [DataMember]
        [ProtoMember(660)]
        public string ConsigneeCountry { get; set; }

        /// <summary>
        /// AI statements follow the same slot pattern as documents, using pairs of code and text
        /// with the unsuffixed pair first. The tags run from 670 and 680 for the first pair up to
        /// 750 and 760 for the fifth.
        /// </summary>
        [DataMember]
        [ProtoMember(670)]
        public string AiStatementCode { get; set; }

        [DataMember]
        [ProtoMember(680)]
        public string AiStatementText { get; set; }

        [DataMember]
        [ProtoMember(690)]
        public string AiStatementCode2 { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public string AiStatementText2 { get; set; }

        [DataMember]
        [ProtoMember(710)]
        public string AiStatementCode3 { get; set; }

        [DataMember]
        [ProtoMember(720)]
        public string AiStatementText3 { get; set; }

        [DataMember]
        [ProtoMember(730)]
        public string AiStatementCode4 { get; set; }

        [DataMember]
        [ProtoMember(740)]
        public string AiStatementText4 { get; set; }

        [DataMember]
        [ProtoMember(750)]
        public string AiStatementCode5 { get; set; }

        [DataMember]
        [ProtoMember(760)]
        public string AiStatementText5 { get; set; }

        [DataMember]
        [ProtoMember(770)]
        public string TaxRateOverrideCode { get; set; }

        /// <summary>
        /// TaxAmount holds the highest tag, 780, so a member appended after it would take a number
        /// above that.
        /// </summary>
        [DataMember]
        [ProtoMember(780)]
        public decimal? TaxAmount { get; set; }
    }
}
