/*
 * Maps one row of the CustomsWarehouse.AssociatedStockDeclaration table to an object whose
 * properties PetaPoco binds by their Column attributes, not by their names. DataProviderExtensions
 * copies it to and from IAssociatedStockDeclarationData field by field, so adding or renaming a
 * column here also needs both mapping methods there updated. The key is a Guid that the database
 * does not generate.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
	/// <summary>
	/// With autoIncrement = false, PetaPoco writes the key exactly as supplied, so callers must
	/// assign AssociatedStockDeclarationId before inserting.
	/// </summary>
	[TableName("[CustomsWarehouse].[AssociatedStockDeclaration]"), PrimaryKey("AssociatedStockDeclarationID", autoIncrement = false)]
	public class AssociatedStockDeclarationPoco
	{
		[Column("AssociatedStockDeclarationID")]
		public Guid AssociatedStockDeclarationId { get; set; }

		/// <summary>
		/// StockDeclarationId is a non-nullable Guid, so every row names a stock declaration. The
		/// three Guid links below are nullable, so a row may carry any or none of them.
		/// </summary>
		[Column("StockDeclarationID")]
		public Guid StockDeclarationId { get; set; }

		[Column("CdsDeclarationID")]
		public Guid? CdsDeclarationId { get; set; }

		[Column("CdsOfflineImportDeclarationID")]
		public Guid? CdsOfflineImportDeclarationId { get; set; }

		[Column("InternalDeclarationTypeID")]
		public Guid? InternalDeclarationTypeId { get; set; }

		/// <summary>
		/// DataProviderExtensions maps this to the contract property MovementRefenceNumber, whose
		/// name differs.
		/// </summary>
		[Column("MovementReferenceNumber")]
		public string MovementReferenceNumber { get; set; }

		[Column("Representation")]
		public string Representation { get; set; }

		[Column("DispatchCountry")]
		public string DispatchCountry { get; set; }

		[Column("InvoiceCurrency")]
		public string InvoiceCurrency { get; set; }

		[Column("DeliveryTerms")]
		public string DeliveryTerms { get; set; }

		/// <summary>
		/// DataProviderExtensions maps this to the contract property DeliveryTermsLocode, whose
		/// name differs.
		/// </summary>
		[Column("DeliveryTermsUnLocation")]
		public string DeliveryTermsUnLocation { get; set; }

		[Column("DeliveryTermsLocation")]
		public string DeliveryTermsLocation { get; set; }

		[Column("BorderTransportCountry")]
		public string BorderTransportCountry { get; set; }

		[Column("BorderTransportMode")]
		public string BorderTransportMode { get; set; }

		[Column("NatureOfTransaction")]
		public string NatureOfTransaction { get; set; }

		[Column("ApportionmentMode")]
		public string ApportionmentMode { get; set; }

		[Column("AirportOfLoading")]
		public string AirportOfLoading { get; set; }

		[Column("AirTransportCostsCode")]
		public string AirTransportCostsCode { get; set; }

		/// <summary>
		/// The Column attribute carries this exact spelling for the database binding, and
		/// DataProviderExtensions maps it to the contract's FreightChargesCurrency.
		/// </summary>
		[Column("FrieghtChargesCurrency")]
		public string FrieghtChargesCurrency { get; set; }

		[Column("HandlingChargesCurrency")]
		public string HandlingChargesCurrency { get; set; }

		/// <summary>
		/// This is the only amount column in the class; the other charge groups hold just currency
		/// and code strings. Being nullable, a missing amount reads as null rather than 0.
		/// </summary>
		[Column("HandlingChargesAmount")]
		public decimal? HandlingChargesAmount { get; set; }

		[Column("HandlingChargesCode")]
		public string HandlingChargesCode { get; set; }

		[Column("AllowableDiscountCurrency")]
		public string AllowableDiscountCurrency { get; set; }

		[Column("AllowableDiscountAmountCode")]
		public string AllowableDiscountAmountCode { get; set; }

		[Column("AllowableDiscountPercentageCode")]
		public string AllowableDiscountPercentageCode { get; set; }

		[Column("InsuranceCurrency")]
		public string InsuranceCurrency { get; set; }

		[Column("InsuranceCode")]
		public string InsuranceCode { get; set; }

		[Column("OtherChargesCurrency")]
		public string OtherChargesCurrency { get; set; }

		[Column("OtherChargesCode")]
		public string OtherChargesCode { get; set; }

		[Column("VatAdjustmentCurrency")]
		public string VatAdjustmentCurrency { get; set; }

		[Column("VatAdjustmentCode")]
		public string VatAdjustmentCode { get; set; }
	}
}
