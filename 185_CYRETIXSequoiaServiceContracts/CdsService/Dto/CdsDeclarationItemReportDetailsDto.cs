/*
 * Carries the details of one declaration item for a report across a service boundary, as a flat
 * set of strings, nullable decimals and one int. Every property is marked for both the WCF data
 * contract serializer and protobuf-net, so the same object can travel as XML or as protobuf. The
 * class holds no logic, and its values are filled and read by other code.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
/// <summary>
/// DataContract is given no explicit Name or Order, so the XML form uses the class and property
/// names, and renaming a property changes that format. The protobuf form depends only on the
/// ProtoMember numbers.
/// </summary>
[DataContract]
	[ProtoContract]
	public class CdsDeclarationItemReportDetailsDto
	{
		/// <summary>
		/// ProtoMember numbers rise in steps of ten. A new member needs a number not already used
		/// here, and an existing number must keep its property, or data written with it will be
		/// read into the wrong field. ItemNumber is the only non-nullable number, so an item
		/// without one reads as 0.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public int ItemNumber { get; set; }
		[DataMember]
		[ProtoMember(20)]
		public string CommodityCode { get; set; }
		[DataMember]
		[ProtoMember(30)]
		public string AdditionalCommodityCode { get; set; }
		/// <summary>
		/// Plural-named members such as this one, Documents, Containers and Taxlines each hold one
		/// string, not a collection, so consumers get whatever text the filling code put there.
		/// </summary>
		[DataMember]
		[ProtoMember(40)]
		public string AdditionalCommodityCodes { get; set; }
		[DataMember]
		[ProtoMember(50)]
		public string Description { get; set; }
		[DataMember]
		[ProtoMember(60)]
		public string Preference { get; set; }
		[DataMember]
		[ProtoMember(70)]
		public string OriginCountry { get; set; }
		[DataMember]
		[ProtoMember(80)]
		public string Procedure { get; set; }
        [DataMember]
        [ProtoMember(90)]
        public string AdditionalProcedureCodes { get; set; }
		/// <summary>
		/// Masses and amounts are decimal?, so a missing value stays null and is not confused with
		/// zero.
		/// </summary>
		[DataMember]
		[ProtoMember(100)]
		public decimal? NetMass { get; set; }
		[DataMember]
		[ProtoMember(110)]
		public string Quota { get; set; }
		[DataMember]
		[ProtoMember(120)]
		public decimal? ItemPrice { get; set; }
        [DataMember]
        [ProtoMember(140)]
        public string PreviousDocuments { get; set; }
        [DataMember]
        [ProtoMember(150)]
        public string AdditionalInformation { get; set; }
        [DataMember]
        [ProtoMember(160)]
        public string Documents { get; set; }
        [DataMember]
        [ProtoMember(170)]
        public string Containers { get; set; }
        [DataMember]
        [ProtoMember(180)]
        public decimal? StatisticalValue { get; set; }
        [DataMember]
        [ProtoMember(190)]
        public decimal? ItemCustomsValue { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public decimal? ItemValueForVat { get; set; }
        [DataMember]
        [ProtoMember(210)]
        public decimal? ItemDuty { get; set; }
        [DataMember]
        [ProtoMember(220)]
        public decimal? ItemDutyRate { get; set; }
        [DataMember]
        [ProtoMember(230)]
        public decimal? ItemVat { get; set; }
        [DataMember]
        [ProtoMember(240)]
        public decimal? ItemVatRate { get; set; }
        [DataMember]
        [ProtoMember(250)]
        public decimal? ItemOtherRevenue { get; set; }
        [DataMember]
        [ProtoMember(260)]
        public string ItemDispatchCountry { get; set; }
        [DataMember]
        [ProtoMember(270)]
        public string ItemDestinationCountry { get; set; }
        [DataMember]
        [ProtoMember(280)]
        public string PreferentialOriginCountry { get; set; }
        [DataMember]
        [ProtoMember(290)]
        public decimal? SupplementaryUnits { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public string ValuationMethod { get; set; }
        [DataMember]
        [ProtoMember(310)]
        public string ValuationIndicators { get; set; }
        [DataMember]
        [ProtoMember(320)]
        public string Taxlines { get; set; }
        [DataMember]
        [ProtoMember(330)]
        public decimal? GrossMass { get; set; }
        [DataMember]
        [ProtoMember(340)]
        public string Packages { get; set; }
        [DataMember]
        [ProtoMember(350)]
        public string FiscalReferences { get; set; }
        /// <summary>
        /// Five parties follow, each as an EORI, a name and a short code on three consecutive tags,
        /// from 360 to 500.
        /// </summary>
        [DataMember]
        [ProtoMember(360)]
        public string ItemExporterEori { get; set; }
        [DataMember]
        [ProtoMember(370)]
        public string ItemExporterName { get; set; }
        [DataMember]
        [ProtoMember(380)]
        public string ItemExporterShortCode { get; set; }
        [DataMember]
        [ProtoMember(390)]
        public string ItemSellerEori { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public string ItemSellerName { get; set; }
        [DataMember]
        [ProtoMember(410)]
        public string ItemSellerShortCode { get; set; }
        [DataMember]
        [ProtoMember(420)]
        public string ItemBuyerEori { get; set; }
        [DataMember]
        [ProtoMember(430)]
        public string ItemBuyerName { get; set; }
        [DataMember]
        [ProtoMember(440)]
        public string ItemBuyerShortCode { get; set; }
        [DataMember]
        [ProtoMember(450)]
        public string ItemConsignorEori { get; set; }
        [DataMember]
        [ProtoMember(460)]
        public string ItemConsignorName { get; set; }
        [DataMember]
        [ProtoMember(470)]
        public string ItemConsignorShortCode { get; set; }
        [DataMember]
        [ProtoMember(480)]
        public string ItemConsigneeEori { get; set; }
        [DataMember]
        [ProtoMember(490)]
        public string ItemConsigneeName { get; set; }
        [DataMember]
        [ProtoMember(500)]
        public string ItemConsigneeShortCode { get; set; }
	}
}
