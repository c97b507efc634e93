/*
 * Maps [Declaration].[SadHeader], the header of one declaration, to PetaPoco, and ties it to that
 * declaration by DeclarationId. Items, responses and party links point at it through their
 * SadHeaderId. Most lookups, such as currencies, transport modes, countries and deferment
 * prefixes, are optional Guid IDs, while references like UCRs and EORIs are stored as strings.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
	[TableName("[Declaration].[SadHeader]"), PrimaryKey("SadHeaderId", autoIncrement = false)]
	public class SadHeaderPoco
	{
		[Column("SadHeaderID")]
		public Guid SadHeaderId { get; set; }

		[Column("DeclarationID")]
		public Guid DeclarationId { get; set; }

		[Column("DeclarationCurrencyID")]
		public Guid? DeclarationCurrencyId { get; set; }

		[Column("InvoiceAmountCurrencyID")]
		public Guid? InvoiceAmountCurrencyId { get; set; }

		[Column("TransportModeAtBorderID")]
		public Guid? TransportModeAtBorderId { get; set; }

		[Column("InlandTransportModeID")]
		public Guid? InlandTransportModeId { get; set; }

		[Column("DeclarantRepresentationID")]
		public Guid? DeclarantRepresentationId { get; set; }

		/// <summary>
		/// First and second deferment are each split into a prefix ID here and a number string
		/// further down.
		/// </summary>
		[Column("FirstDefermentPrefixID")]
		public Guid? FirstDefermentPrefixId { get; set; }

		[Column("SecondDefermentPrefixID")]
		public Guid? SecondDefermentPrefixId { get; set; }

		[Column("TransportMethodOfPaymentID")]
		public Guid? TransportMethodOfPaymentId { get; set; }

		[Column("DeclarantBadgeID")]
		public Guid? DeclarantBadgeId { get; set; }

		[Column("OfficeOfExitID")]
		public Guid? OfficeOfExitId { get; set; }

		[Column("DispatchCountryID")]
		public Guid? DispatchCountryId { get; set; }

		[Column("DestinationCountryID")]
		public Guid? DestinationCountryId { get; set; }

		[Column("TransportCountryID")]
		public Guid? TransportCountryId { get; set; }

		[Column("GoodsLocationShedID")]
		public Guid? GoodsLocationShedId { get; set; }

		/// <summary>
		/// Along with DeclarationId, these two are the only non-nullable Guids besides the key, so
		/// every header row writes a value for both.
		/// </summary>
		[Column("TypeSubDivisionsID")]
		public Guid TypeSubDivisionsId { get; set; }

		[Column("DeclarationTypeID")]
		public Guid DeclarationTypeId { get; set; }

		[Column("TotalPackages")]
		public Int32? TotalPackages { get; set; }

		[Column("TraderReference")]
		public string TraderReference { get; set; }

		[Column("InvoiceAmount")]
		public Decimal? InvoiceAmount { get; set; }

		[Column("GoodsLocationID")]
		public Guid? GoodsLocationId { get; set; }

		[Column("DeclarationUcr")]
		public string DeclarationUcr { get; set; }

		/// <summary>
		/// The property keeps the column's spelling; renaming the property is harmless, but the
		/// Column string must match the database.
		/// </summary>
		[Column("DeclartionUcrPartNumber")]
		public string DeclartionUcrPartNumber { get; set; }

		[Column("MasterUcr")]
		public string MasterUcr { get; set; }

		[Column("RegisteredConsigneeEori")]
		public string RegisteredConsigneeEori { get; set; }

		[Column("GovernmentContractorEori")]
		public string GovernmentContractorEori { get; set; }

		[Column("FirstDefermentNumber")]
		public string FirstDefermentNumber { get; set; }

		[Column("SecondDefermentNumber")]
		public string SecondDefermentNumber { get; set; }

		[Column("TaxPointAcceptanceTime")]
		public DateTime? TaxPointAcceptanceTime { get; set; }

		/// <summary>
		/// Nullable bool, so it has three states: true, false or not set (NULL). IsTest below is a
		/// plain bool and is always written as true or false.
		/// </summary>
		[Column("RequireRouteF")]
		public Boolean? RequireRouteF { get; set; }

		[Column("TransportIdentification")]
		public string TransportIdentification { get; set; }

		[Column("GoodsArrivalInland")]
		public DateTime? GoodsArrivalInland { get; set; }

		[Column("GoodsDepartureInland")]
		public DateTime? GoodsDepartureInland { get; set; }

		[Column("GoodsDepartureDate")]
		public DateTime? GoodsDepartureDate { get; set; }

		[Column("RegisteredConsignorEori")]
		public string RegisteredConsignorEori { get; set; }

		[Column("TransportIdentityInland")]
		public string TransportIdentityInland { get; set; }

		/// <summary>
		/// Header-level net mass as a double; ItemPoco has its own NetMass per item, and nothing
		/// here sums them.
		/// </summary>
		[Column("NetMass")]
		public Double? NetMass { get; set; }

		[Column("IsTest")]
		public Boolean IsTest { get; set; }

		[Column("CustomerReference")]
		public string CustomerReference { get; set; }

		/// <summary>
		/// Ordinary data column to PetaPoco, with no version check applied.
		/// </summary>
		[Column("RowVersion")]
		public Int32 RowVersion { get; set; }
	}
}
