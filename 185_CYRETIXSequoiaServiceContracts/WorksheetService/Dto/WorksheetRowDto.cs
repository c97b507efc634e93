/*
 * Flat transfer object for one worksheet row. It holds identity and line position, product and
 * country fields, masses, quantities and values, duty and VAT fields, packaging, five document
 * slots, consignor and consignee addresses, five AI statement slots, three previous-document slots
 * and free-text references. Each property carries a data-contract Order and a protobuf-net tag
 * equal to ten times that Order, so the two numberings stay in step from 1/10 up to 92/920.
 * Repeated groups are spread over numbered properties rather than lists, which fixes each group at
 * a set count. It is the row payload of MapProductDetailsByWorksheetRowRequest and its response.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto
{
    /// <summary>
    /// Reference tracking and enum handling come from GlobalSettings constants, so changing those
    /// values changes the wire format of every DTO that uses them.
    /// </summary>
    [DataContract(IsReference = GlobalSettings.IsReference)]
    [ProtoContract(EnumPassthru = GlobalSettings.EnumPassthru)]
    public class WorksheetRowDto
    {
        /// <summary>
        /// Guid identity of the row; an unset value carries Guid.Empty.
        /// </summary>
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public Guid WorksheetRowId { get; set; }

        /// <summary>
        /// Links the row to its worksheet header by Guid. OrganisableWorksheetRowDto has no such
        /// member, so copying a row into that type drops it.
        /// </summary>
        [DataMember(Order = 2)]
        [ProtoMember(20, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public Guid WorksheetHeaderId { get; set; }

        /// <summary>
        /// A plain int, so an unset line number reads as 0 rather than null.
        /// </summary>
        [DataMember(Order = 3)]
        [ProtoMember(30, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public int LineNumber { get; set; }

        /// <summary>
        /// Order and tag numbers are the wire identity. protobuf-net matches on the tag alone, so
        /// renaming a property keeps protobuf payloads readable, while DataContractSerializer
        /// matches on the member name.
        /// </summary>
        [DataMember(Order = 4)]
        [ProtoMember(40, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string OrderNumber { get; set; }

        /// <summary>
        /// Sku is stored apart from ProductCode, and nothing in this type ties the two together.
        /// </summary>
        [DataMember(Order = 5)]
        [ProtoMember(50, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ProductCode { get; set; }

        [DataMember(Order = 6)]
        [ProtoMember(60, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string Sku { get; set; }

        /// <summary>
        /// Country fields are plain strings; this type checks no code format or length.
        /// </summary>
        [DataMember(Order = 7)]
        [ProtoMember(70, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DestinationCountry { get; set; }

        [DataMember(Order = 8)]
        [ProtoMember(80, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DispatchCountry { get; set; }
        
        /// <summary>
        /// Origin, dispatch and destination are three separate country strings, and none is derived
        /// from another.
        /// </summary>
        [DataMember(Order = 9)]
        [ProtoMember(90, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string OriginCountry { get; set; }
        
        [DataMember(Order = 10)]
        [ProtoMember(100, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string GoodsDescription { get; set; }

        [DataMember(Order = 11)]
        [ProtoMember(110, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string CommodityCode { get; set; }

        /// <summary>
        /// A nullable decimal, so a missing gross mass stays null and is not confused with a mass
        /// of zero.
        /// </summary>
        [DataMember(Order = 12)]
        [ProtoMember(120, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public decimal? ItemGrossMass { get; set; }
        
        [DataMember(Order = 13)]
        [ProtoMember(130, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PreferenceCode { get; set; }
        
        [DataMember(Order = 14)]
        [ProtoMember(140, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string CustomsProcedureCode { get; set; }

        /// <summary>
        /// Net mass follows the same rule, where null means absent. ApportionedNetMass further down
        /// is a separate stored field and is not derived from this one.
        /// </summary>
        [DataMember(Order = 15)]
        [ProtoMember(150, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public decimal? ItemNetMass { get; set; }

        [DataMember(Order = 16)]
        [ProtoMember(160, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string QuotaOrderNumber { get; set; }

        /// <summary>
        /// Quantity, UnitPrice and TotalValue are stored independently. Nothing in this type
        /// computes TotalValue from the other two, so a row can hold 3 units at 2.50 with any total
        /// at all.
        /// </summary>
        [DataMember(Order = 17)]
        [ProtoMember(170, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public decimal? Quantity { get; set; }

        /// <summary>
        /// Currency is plain text kept beside UnitPrice and TotalValue.
        /// </summary>
        [DataMember(Order = 18)]
        [ProtoMember(180, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string Currency { get; set; }
        
        [DataMember(Order = 19)]
        [ProtoMember(190, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public decimal? UnitPrice { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(200, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public decimal? TotalValue { get; set; }
        
        /// <summary>
        /// The valuation method and adjustment codes are strings, while the adjustment percentage
        /// beside them is numeric.
        /// </summary>
        [DataMember(Order = 21)]
        [ProtoMember(210, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ValuationMethodCode { get; set; }
        
        /// <summary>
        /// Nullable like the masses, so an absent third quantity stays null.
        /// </summary>
        [DataMember(Order = 22)]
        [ProtoMember(220, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public decimal? ItemThirdQuantity { get; set; }
        
        [DataMember(Order = 23)]
        [ProtoMember(230, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ValuationAdjustmentCode { get; set; }
        
        /// <summary>
        /// A percentage held as a nullable decimal; this type does not settle whether 5 means five
        /// percent or 0.05.
        /// </summary>
        [DataMember(Order = 24)]
        [ProtoMember(240, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public decimal? ValuationAdjustmentPercentage { get; set; }
        
        [DataMember(Order = 25)]
        [ProtoMember(250, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public decimal? ItemStatisticalValue { get; set; }
        
        [DataMember(Order = 26)]
        [ProtoMember(260, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string UnDangerousGoodsCode { get; set; }

        /// <summary>
        /// DutyType, DutyRate and VatRate are strings, so rates travel as text and any numeric
        /// parsing happens outside this type.
        /// </summary>
        [DataMember(Order = 27)]
        [ProtoMember(270, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DutyType { get; set; }

        [DataMember(Order = 28)]
        [ProtoMember(280, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DutyRate { get; set; }

        [DataMember(Order = 29)]
        [ProtoMember(290, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string VatRate { get; set; }

        /// <summary>
        /// A nullable int, so a row with no package count stays distinct from one with zero
        /// packages.
        /// </summary>
        [DataMember(Order = 30)]
        [ProtoMember(300, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public int? PackagesNumberOf { get; set; }

        [DataMember(Order = 31)]
        [ProtoMember(310, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PackageKind { get; set; }

        /// <summary>
        /// Named PackagesMarksAndNumbers here but PackageMarks in OrganisableWorksheetRowDto, under
        /// different tags, so mapping between the two must pair them explicitly.
        /// </summary>
        [DataMember(Order = 32)]
        [ProtoMember(320, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PackagesMarksAndNumbers { get; set; }

        /// <summary>
        /// First of five document slots, each a code, reference and status triple at consecutive
        /// Orders. The unsuffixed names form slot one, and the suffixes 2 to 5 follow.
        /// </summary>
        [DataMember(Order = 33)]
        [ProtoMember(330, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentCode { get; set; }

        [DataMember(Order = 34)]
        [ProtoMember(340, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentReference { get; set; }

        [DataMember(Order = 35)]
        [ProtoMember(350, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentStatus { get; set; }

        /// <summary>
        /// Slot two. The triple order here is code, reference, status, whereas
        /// OrganisableWorksheetRowDto lists code, status, reference, so their code and status tags
        /// differ.
        /// </summary>
        [DataMember(Order = 36)]
        [ProtoMember(360, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentCode2 { get; set; }

        [DataMember(Order = 37)]
        [ProtoMember(370, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentReference2 { get; set; }

        [DataMember(Order = 38)]
        [ProtoMember(380, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentStatus2 { get; set; }
        
        [DataMember(Order = 39)]
        [ProtoMember(390, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentCode3 { get; set; }

        [DataMember(Order = 40)]
        [ProtoMember(400, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentReference3 { get; set; }

        [DataMember(Order = 41)]
        [ProtoMember(410, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentStatus3 { get; set; }
        
        [DataMember(Order = 42)]
        [ProtoMember(420, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentCode4 { get; set; }

        [DataMember(Order = 43)]
        [ProtoMember(430, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentReference4 { get; set; }

        [DataMember(Order = 44)]
        [ProtoMember(440, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentStatus4 { get; set; }
        
        /// <summary>
        /// Slot five is the last, so a sixth document has no field to go in.
        /// </summary>
        [DataMember(Order = 45)]
        [ProtoMember(450, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentCode5 { get; set; }

        [DataMember(Order = 46)]
        [ProtoMember(460, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentReference5 { get; set; }

        [DataMember(Order = 47)]
        [ProtoMember(470, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DocumentStatus5 { get; set; }
        
        /// <summary>
        /// Consignor block of six strings (identifier, name, street, city, post code and country)
        /// at tags 480 to 530.
        /// </summary>
        [DataMember(Order = 48)]
        [ProtoMember(480, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ConsignorTid { get; set; }

        [DataMember(Order = 49)]
        [ProtoMember(490, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ConsignorName { get; set; }

        [DataMember(Order = 50)]
        [ProtoMember(500, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ConsignorStreet { get; set; }

        [DataMember(Order = 51)]
        [ProtoMember(510, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ConsignorCity { get; set; }
        
        [DataMember(Order = 52)]
        [ProtoMember(520, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ConsignorPostCode { get; set; }
        
        [DataMember(Order = 53)]
        [ProtoMember(530, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ConsignorCountry { get; set; }
        
        /// <summary>
        /// The consignee block mirrors the consignor one at tags 540 to 590.
        /// </summary>
        [DataMember(Order = 54)]
        [ProtoMember(540, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ConsigneeTid { get; set; }

        [DataMember(Order = 55)]
        [ProtoMember(550, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ConsigneeName { get; set; }

        [DataMember(Order = 56)]
        [ProtoMember(560, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ConsigneeStreet { get; set; }

        [DataMember(Order = 57)]
        [ProtoMember(570, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ConsigneeCity { get; set; }
        
        [DataMember(Order = 58)]
        [ProtoMember(580, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ConsigneePostCode { get; set; }
        
        [DataMember(Order = 59)]
        [ProtoMember(590, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string ConsigneeCountry { get; set; }
        
        /// <summary>
        /// First of five AI statement code and text pairs, spanning Orders 60 to 69.
        /// </summary>
        [DataMember(Order = 60)]
        [ProtoMember(600, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string AiStatementCode { get; set; }

        [DataMember(Order = 61)]
        [ProtoMember(610, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string AiStatementText { get; set; }

        [DataMember(Order = 62)]
        [ProtoMember(620, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string AiStatementCode2 { get; set; }

        [DataMember(Order = 63)]
        [ProtoMember(630, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string AiStatementText2 { get; set; }
        
        [DataMember(Order = 64)]
        [ProtoMember(640, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string AiStatementCode3 { get; set; }

        [DataMember(Order = 65)]
        [ProtoMember(650, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string AiStatementText3 { get; set; }
        
        [DataMember(Order = 66)]
        [ProtoMember(660, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string AiStatementCode4 { get; set; }

        [DataMember(Order = 67)]
        [ProtoMember(670, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string AiStatementText4 { get; set; }
        
        [DataMember(Order = 68)]
        [ProtoMember(680, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string AiStatementCode5 { get; set; }

        /// <summary>
        /// Last AI statement pair; there is no sixth slot.
        /// </summary>
        [DataMember(Order = 69)]
        [ProtoMember(690, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string AiStatementText5 { get; set; }

        /// <summary>
        /// Three previous-document slots follow, each a class, type and reference triple, at Orders
        /// 70 to 78.
        /// </summary>
        [DataMember(Order = 70)]
        [ProtoMember(700, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PreviousDocument1Class { get; set; }

        [DataMember(Order = 71)]
        [ProtoMember(710, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PreviousDocument1Type { get; set; }

        [DataMember(Order = 72)]
        [ProtoMember(720, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PreviousDocument1Reference { get; set; }
        
        [DataMember(Order = 73)]
        [ProtoMember(730, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PreviousDocument2Class { get; set; }

        [DataMember(Order = 74)]
        [ProtoMember(740, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PreviousDocument2Type { get; set; }

        [DataMember(Order = 75)]
        [ProtoMember(750, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PreviousDocument2Reference { get; set; }
        
        [DataMember(Order = 76)]
        [ProtoMember(760, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PreviousDocument3Class { get; set; }

        [DataMember(Order = 77)]
        [ProtoMember(770, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PreviousDocument3Type { get; set; }

        [DataMember(Order = 78)]
        [ProtoMember(780, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PreviousDocument3Reference { get; set; }

        /// <summary>
        /// CommodityAdditionalCode sits apart from CommodityCode at Order 79, so the two are set
        /// and read separately.
        /// </summary>
        [DataMember(Order = 79)]
        [ProtoMember(790, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string CommodityAdditionalCode { get; set; }

        [DataMember(Order = 80)]
        [ProtoMember(800, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string SerialNumber { get; set; }

        /// <summary>
        /// PurchaseOrder and InvoiceNumber are plain strings kept separately from OrderNumber near
        /// the top.
        /// </summary>
        [DataMember(Order = 81)]
        [ProtoMember(810, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string PurchaseOrder { get; set; }

        [DataMember(Order = 82)]
        [ProtoMember(820, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Two free customer-defined strings whose meaning this type does not fix.
        /// </summary>
        [DataMember(Order = 83)]
        [ProtoMember(830, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string CustomerDefined1 { get; set; }

        [DataMember(Order = 84)]
        [ProtoMember(840, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string CustomerDefined2 { get; set; }
        
        /// <summary>
        /// Tax override code and amount. TaxAmount is nullable, so an absent amount and a zero
        /// amount stay distinct.
        /// </summary>
        [DataMember(Order = 85)]
        [ProtoMember(850, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string TaxRateOverrideCode { get; set; }
        
        [DataMember(Order = 86)]
        [ProtoMember(860, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public decimal? TaxAmount { get; set; }
        
        /// <summary>
        /// A non-nullable bool, so every row reports a link state and an unset row reads as false.
        /// </summary>
        [DataMember(Order = 87)]
        [ProtoMember(870, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public bool HasBeenLinkedToDeclarationItem { get; set; }
        
        /// <summary>
        /// A nullable decimal kept separately from ItemNetMass; this type does not compute it.
        /// </summary>
        [DataMember(Order = 88)]
        [ProtoMember(880, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public decimal? ApportionedNetMass { get; set; }

        /// <summary>
        /// The VAT override code, amount and payment method mirror the tax pair above and add a
        /// payment method string.
        /// </summary>
        [DataMember(Order = 89)]
        [ProtoMember(890, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string VatRateOverrideCode { get; set; }
        
        [DataMember(Order = 90)]
        [ProtoMember(900, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public decimal? VatAmount { get; set; }
        
        [DataMember(Order = 91)]
        [ProtoMember(910, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string VatMethodOfPayment { get; set; }

        /// <summary>
        /// Highest member, at Order 92 and tag 920. A new member needs numbers above these so that
        /// existing numbers keep their meaning.
        /// </summary>
        [DataMember(Order = 92)]
        [ProtoMember(920, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string DutyMethodOfPayment { get; set; }

        /// <summary>
        /// Sets nothing, so every string, nullable and reference property starts null and every
        /// value type starts at its default.
        /// </summary>
        public WorksheetRowDto()
        {
        }
    }
}
