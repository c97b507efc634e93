/*
 * Defines a flat row of worksheet report data that crosses the service boundary under two
 * serializers at once: WCF's DataContractSerializer reads the DataMember attributes and
 * protobuf-net reads the ProtoMember tags. The class holds no logic. Each public property is its
 * own column, nullable or defaulted. Repeating groups such as statements and previous documents
 * appear as numbered sets of properties rather than collections, so one instance maps to one
 * report line.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto {
	/// <summary>
	/// The DataMember attributes give no Name or Order, so the data contract serializer uses each
	/// property name as the element name and writes members in alphabetical order. Renaming a
	/// property therefore changes the WCF contract even though its protobuf tag stays the same.
	/// </summary>
	[DataContract]
	[ProtoContract]
	public class WorksheetReportDataDto {
		/// <summary>
		/// Protobuf tags step by 10, so new members can be slotted between existing ones without
		/// renumbering. A tag is the only identity a field has on the protobuf wire: changing or
		/// reusing one breaks older peers, while renaming the property does not.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public string WorksheetReference { get; set; }
		[DataMember]
		[ProtoMember(20)]
		public string InvoiceNumber { get; set; }
		[DataMember]
		[ProtoMember(30)]
		public string OrderNumber { get; set; }
		[DataMember]
		[ProtoMember(40)]
		public string IncoTerm { get; set; }
		/// <summary>
		/// Tag 45 sits in the gap between 40 and 50, which keeps the numeric order beside IncoTerm
		/// and leaves every other tag untouched.
		/// </summary>
		[DataMember]
		[ProtoMember(45)]
		public string IncoTermLocation { get; set; }
		/// <summary>
		/// Unlike most numeric members, this int is not nullable. An unset line reads as 0, so a
		/// receiver cannot tell a missing line number from a real zero.
		/// </summary>
		[DataMember]
		[ProtoMember(50)]
		public int LineNumber { get; set; }
		[DataMember]
		[ProtoMember(60)]
		public string LineOrderNumber { get; set; }
		[DataMember]
		[ProtoMember(70)]
		public string ProductCode { get; set; }
		[DataMember]
		[ProtoMember(80)]
		public string Sku { get; set; }
		[DataMember]
		[ProtoMember(90)]
		public string Type { get; set; }
		[DataMember]
		[ProtoMember(100)]
		public string Epu { get; set; }
		[DataMember]
		[ProtoMember(110)]
		public string EntryNumber { get; set; }
		/// <summary>
		/// Both date members are nullable, so null rather than DateTime.MinValue signals that no
		/// entry or acceptance time is known, and protobuf-net writes nothing for a null value.
		/// </summary>
		[DataMember]
		[ProtoMember(120)]
		public DateTime? DateOfEntry { get; set; }
		[DataMember]
		[ProtoMember(130)]
		public DateTime? AcceptanceDateAndTime { get; set; }
		[DataMember]
		[ProtoMember(140)]
		public string EntryRoute { get; set; }
		[DataMember]
		[ProtoMember(150)]
		public string StatusOfExportEntry { get; set; }
		/// <summary>
		/// Quantity, price and value are nullable decimals, so null stays distinct from 0. Nothing
		/// here derives Value from Quantity times UnitPrice, so any such relation is up to whoever
		/// fills the object.
		/// </summary>
		[DataMember]
		[ProtoMember(160)]
		public decimal? Quantity { get; set; }
		[DataMember]
		[ProtoMember(170)]
		public decimal? UnitPrice { get; set; }
		[DataMember]
		[ProtoMember(180)]
		public decimal? Value { get; set; }
		/// <summary>
		/// The currency code, amount and exchange rate travel as separate members with no link
		/// between them. The same three-part pattern repeats further down for freight, discount,
		/// insurance, other and VAT adjustment.
		/// </summary>
		[DataMember]
		[ProtoMember(190)]
		public string InvoiceCurrency { get; set; }
		[DataMember]
		[ProtoMember(200)]
		public decimal? InvoiceAmount { get; set; }
		[DataMember]
		[ProtoMember(210)]
		public decimal? InvoiceExchangeRate { get; set; }
		[DataMember]
		[ProtoMember(220)]
		public decimal? CustomsValue { get; set; }
		[DataMember]
		[ProtoMember(230)]
		public decimal? LicenceValue { get; set; }
		[DataMember]
		[ProtoMember(240)]
		public decimal? ValueForVat { get; set; }
		[DataMember]
		[ProtoMember(250)]
		public decimal? Duty { get; set; }
		[DataMember]
		[ProtoMember(260)]
		public decimal? DutyRate { get; set; }
		[DataMember]
		[ProtoMember(270)]
		public decimal? Vat { get; set; }
		[DataMember]
		[ProtoMember(280)]
		public decimal? VatRate { get; set; }
		[DataMember]
		[ProtoMember(290)]
		public decimal? OtherRevenue { get; set; }
		/// <summary>
		/// Like LineNumber, ItemNumber is a plain int, and its default of 0 is also what arrives
		/// when the sender never set it.
		/// </summary>
		[DataMember]
		[ProtoMember(300)]
		public int ItemNumber { get; set; }
		[DataMember]
		[ProtoMember(310)]
		public string CpcCode { get; set; }
		[DataMember]
		[ProtoMember(320)]
		public string CommodityCode { get; set; }
		[DataMember]
		[ProtoMember(330)]
		public decimal? SupplUnits { get; set; }
		[DataMember]
		[ProtoMember(340)]
		public string OriginCountry { get; set; }
		[DataMember]
		[ProtoMember(350)]
		public string Preference { get; set; }
		[DataMember]
		[ProtoMember(360)]
		public string Quota { get; set; }
		[DataMember]
		[ProtoMember(370)]
		public decimal? ItemPrice { get; set; }
		[DataMember]
		[ProtoMember(380)]
		public decimal? StatValue { get; set; }
		[DataMember]
		[ProtoMember(390)]
		public decimal? NetMass { get; set; }
		[DataMember]
		[ProtoMember(400)]
		public string Representation { get; set; }
		[DataMember]
		[ProtoMember(410)]
		public string DeclarationUniqueConsignmentReference { get; set; }
		[DataMember]
		[ProtoMember(420)]
		public string TraderRef { get; set; }
		[DataMember]
		[ProtoMember(430)]
		public string FirstDefermentNumber { get; set; }
		[DataMember]
		[ProtoMember(440)]
		public string SecondDefermentNumber { get; set; }
		[DataMember]
		[ProtoMember(450)]
		public string Warehouse { get; set; }
		[DataMember]
		[ProtoMember(460)]
		public string TransportIdentification { get; set; }
		[DataMember]
		[ProtoMember(470)]
		public string TransportCountry { get; set; }
		[DataMember]
		[ProtoMember(480)]
		public string TransportMode { get; set; }
		[DataMember]
		[ProtoMember(490)]
		public string DispatchCountry { get; set; }
		[DataMember]
		[ProtoMember(500)]
		public string DestinationCountry { get; set; }
		[DataMember]
		[ProtoMember(510)]
		public string OfficeOfExit { get; set; }
		[DataMember]
		[ProtoMember(520)]
		public string MovementReferenceNumber { get; set; }
		[DataMember]
		[ProtoMember(530)]
		public string LoadingAirport { get; set; }
		[DataMember]
		[ProtoMember(540)]
		public decimal? AirTransportCosts { get; set; }
		[DataMember]
		[ProtoMember(550)]
		public string FreightChargesCurrency { get; set; }
		[DataMember]
		[ProtoMember(560)]
		public decimal? FreightCharges { get; set; }
		[DataMember]
		[ProtoMember(570)]
		public decimal? FreightChargesExchangeRate { get; set; }
		[DataMember]
		[ProtoMember(580)]
		public string FreightApportionment { get; set; }
		[DataMember]
		[ProtoMember(590)]
		public string DiscountCurrency { get; set; }
		[DataMember]
		[ProtoMember(600)]
		public decimal? DiscountAmount { get; set; }
		[DataMember]
		[ProtoMember(610)]
		public decimal? DiscountExchangeRate { get; set; }
		/// <summary>
		/// DiscountPercent stands beside the discount amount as an independent nullable, and
		/// neither is computed from the other here.
		/// </summary>
		[DataMember]
		[ProtoMember(620)]
		public decimal? DiscountPercent { get; set; }
		[DataMember]
		[ProtoMember(630)]
		public string InsuranceCurrency { get; set; }
		[DataMember]
		[ProtoMember(640)]
		public decimal? InsuranceAmount { get; set; }
		[DataMember]
		[ProtoMember(650)]
		public decimal? InsuranceExchangeRate { get; set; }
		[DataMember]
		[ProtoMember(660)]
		public string OtherCurrency { get; set; }
		[DataMember]
		[ProtoMember(670)]
		public decimal? OtherAmount { get; set; }
		[DataMember]
		[ProtoMember(680)]
		public decimal? OtherExchangeRate { get; set; }
		[DataMember]
		[ProtoMember(690)]
		public string VatAdjustmentCurrency { get; set; }
		[DataMember]
		[ProtoMember(700)]
		public decimal? VatAdjustmentAmount { get; set; }
		[DataMember]
		[ProtoMember(710)]
		public decimal? VatAdjustmentExchangeRate { get; set; }
		[DataMember]
		[ProtoMember(720)]
		public string UnDangerousGoods { get; set; }
		[DataMember]
		[ProtoMember(730)]
		public string Description { get; set; }
		[DataMember]
		[ProtoMember(740)]
		public string ConsignorTid { get; set; }
		[DataMember]
		[ProtoMember(750)]
		public string ConsignorName { get; set; }
		[DataMember]
		[ProtoMember(760)]
		public string ConsignorStreet { get; set; }
		[DataMember]
		[ProtoMember(770)]
		public string ConsignorCity { get; set; }
		[DataMember]
		[ProtoMember(780)]
		public string ConsignorPostCode { get; set; }
		[DataMember]
		[ProtoMember(790)]
		public string ConsignorCountry { get; set; }
		[DataMember]
		[ProtoMember(800)]
		public string ConsigneeTid { get; set; }
		[DataMember]
		[ProtoMember(810)]
		public string ConsigneeName { get; set; }
		[DataMember]
		[ProtoMember(820)]
		public string ConsigneeStreet { get; set; }
		[DataMember]
		[ProtoMember(830)]
		public string ConsigneeCity { get; set; }
		[DataMember]
		[ProtoMember(840)]
		public string ConsigneePostCode { get; set; }
		[DataMember]
		[ProtoMember(850)]
		public string ConsigneeCountry { get; set; }
		/// <summary>
		/// Up to five statement code and text pairs are carried as fixed numbered slots, and unused
		/// slots stay null. A sixth pair would need new members and new tags.
		/// </summary>
		[DataMember]
		[ProtoMember(860)]
		public string AiStatementCode { get; set; }
		[DataMember]
		[ProtoMember(870)]
		public string AiStatementText { get; set; }
		[DataMember]
		[ProtoMember(880)]
		public string AiStatementCode2 { get; set; }
		[DataMember]
		[ProtoMember(890)]
		public string AiStatementText2 { get; set; }
		[DataMember]
		[ProtoMember(900)]
		public string AiStatementCode3 { get; set; }
		[DataMember]
		[ProtoMember(910)]
		public string AiStatementText3 { get; set; }
		[DataMember]
		[ProtoMember(920)]
		public string AiStatementCode4 { get; set; }
		[DataMember]
		[ProtoMember(930)]
		public string AiStatementText4 { get; set; }
		[DataMember]
		[ProtoMember(940)]
		public string AiStatementCode5 { get; set; }
		[DataMember]
		[ProtoMember(950)]
		public string AiStatementText5 { get; set; }
		/// <summary>
		/// The paid amounts are separate nullable members. RevenuePaid is not computed here from
		/// DutyPaid, VatPaid and OtherRevenuePaid, so any total relation between them depends on
		/// the code that sets them.
		/// </summary>
		[DataMember]
		[ProtoMember(960)]
		public decimal? DutyPaid { get; set; }
		[DataMember]
		[ProtoMember(970)]
		public decimal? VatPaid { get; set; }
		[DataMember]
		[ProtoMember(980)]
		public decimal? OtherRevenuePaid { get; set; }
		[DataMember]
		[ProtoMember(990)]
		public decimal? RevenuePaid { get; set; }
		[DataMember]
		[ProtoMember(1000)]
		public string CustomerDefined1 { get; set; }
		[DataMember]
		[ProtoMember(1010)]
		public string CustomerDefined2 { get; set; }
		/// <summary>
		/// Three previous documents are flattened into class, type and reference triples under tags
		/// 1020 to 1100, following the same fixed-slot pattern as the statements.
		/// </summary>
		[DataMember]
		[ProtoMember(1020)]
		public string PreviousDocument1Class { get; set; }
		[DataMember]
		[ProtoMember(1030)]
		public string PreviousDocument1Type { get; set; }
		[DataMember]
		[ProtoMember(1040)]
		public string PreviousDocument1Reference { get; set; }
		[DataMember]
		[ProtoMember(1050)]
		public string PreviousDocument2Class { get; set; }
		[DataMember]
		[ProtoMember(1060)]
		public string PreviousDocument2Type { get; set; }
		[DataMember]
		[ProtoMember(1070)]
		public string PreviousDocument2Reference { get; set; }
		[DataMember]
		[ProtoMember(1080)]
		public string PreviousDocument3Class { get; set; }
		[DataMember]
		[ProtoMember(1090)]
		public string PreviousDocument3Type { get; set; }
		[DataMember]
		[ProtoMember(1100)]
		public string PreviousDocument3Reference { get; set; }
		/// <summary>
		/// 1110 is the highest tag in use. A member added at the end can take 1120, or any number
		/// still free in a gap, but never a tag already listed above.
		/// </summary>
		[DataMember]
		[ProtoMember(1110)]
		public string CustomerShortCode { get; set; }
	}
}
