/*
 * Converts between the PetaPoco row classes and the contract model types, in both directions, for
 * associated stock declarations and for their additions and deductions. Each method builds a new
 * object and copies properties one by one. A field added to either side is therefore not carried
 * across until it is added to both the ToData and ToPoco methods for that type. None of the
 * methods checks for null, so calling one on a null reference throws NullReferenceException at the
 * first property read.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
	public static class DataProviderExtensions
	{
		/// <summary>
		/// Copies all 31 POCO columns into a new AssociatedStockDeclarationData, returned as its
		/// interface. Three names differ between the two sides: DeliveryTermsUnLocation becomes
		/// DeliveryTermsLocode, FrieghtChargesCurrency becomes FreightChargesCurrency, and
		/// MovementReferenceNumber becomes MovementRefenceNumber.
		/// </summary>
		public static IAssociatedStockDeclarationData ToData(this AssociatedStockDeclarationPoco mapFrom)
		{
			return new AssociatedStockDeclarationData
			{
				AirTransportCostsCode = mapFrom.AirTransportCostsCode,
				AirportOfLoading = mapFrom.AirportOfLoading,
				AllowableDiscountAmountCode = mapFrom.AllowableDiscountAmountCode,
				AllowableDiscountPercentageCode = mapFrom.AllowableDiscountPercentageCode,
				AllowableDiscountCurrency = mapFrom.AllowableDiscountCurrency,
				ApportionmentMode = mapFrom.ApportionmentMode,
				AssociatedStockDeclarationId = mapFrom.AssociatedStockDeclarationId,
				BorderTransportCountry = mapFrom.BorderTransportCountry,
				BorderTransportMode = mapFrom.BorderTransportMode,
				CdsDeclarationId = mapFrom.CdsDeclarationId,
				CdsOfflineImportDeclarationId = mapFrom.CdsOfflineImportDeclarationId,
				DeliveryTerms = mapFrom.DeliveryTerms,
				DeliveryTermsLocation = mapFrom.DeliveryTermsLocation,
				DeliveryTermsLocode = mapFrom.DeliveryTermsUnLocation,
				DispatchCountry = mapFrom.DispatchCountry,
				FreightChargesCurrency = mapFrom.FrieghtChargesCurrency,
				HandlingChargesAmount = mapFrom.HandlingChargesAmount,
				HandlingChargesCode = mapFrom.HandlingChargesCode,
				HandlingChargesCurrency = mapFrom.HandlingChargesCurrency,
				InsuranceCode = mapFrom.InsuranceCode,
				InsuranceCurrency = mapFrom.InsuranceCurrency,
				InternalDeclarationTypeId = mapFrom.InternalDeclarationTypeId,
				InvoiceCurrency = mapFrom.InvoiceCurrency,
				MovementRefenceNumber = mapFrom.MovementReferenceNumber,
				NatureOfTransaction = mapFrom.NatureOfTransaction,
				OtherChargesCode = mapFrom.OtherChargesCode,
				OtherChargesCurrency = mapFrom.OtherChargesCurrency,
				Representation = mapFrom.Representation,
				StockDeclarationId = mapFrom.StockDeclarationId,
				VatAdjustmentCode = mapFrom.VatAdjustmentCode,
				VatAdjustmentCurrency = mapFrom.VatAdjustmentCurrency
			};
		}

		/// <summary>
		/// Copies all six columns, including Order and the parent AssociatedStockDeclarationId, so
		/// the caller can keep the sequence and the link to the declaration.
		/// </summary>
		public static IStockDeclarationAdditionsDeductionsData ToData(this StockDeclarationAdditionsDeductionsPoco mapFrom)
		{
			return new StockDeclarationAdditionsDeductionsData
			{
				AssociatedStockDeclarationId = mapFrom.AssociatedStockDeclarationId,
				Amount = mapFrom.Amount,
				Code = mapFrom.Code,
				Currency = mapFrom.Currency,
				Order = mapFrom.Order,
				StockDeclarationAdditionsDeductionsId = mapFrom.StockDeclarationAdditionsDeductionsId
			};
		}

		/// <summary>
		/// Reverses ToData, applying the same three renames in the opposite direction. Each POCO
		/// column is assigned exactly once, so a POCO converted to data and back keeps every
		/// column. The position of AllowableDiscountPercentageCode in the list has no effect,
		/// because each assignment sets an independent property.
		/// </summary>
		public static AssociatedStockDeclarationPoco ToPoco(this IAssociatedStockDeclarationData mapFrom)
		{
			return new AssociatedStockDeclarationPoco
			{
				AirTransportCostsCode = mapFrom.AirTransportCostsCode,
				AirportOfLoading = mapFrom.AirportOfLoading,
				AllowableDiscountAmountCode = mapFrom.AllowableDiscountAmountCode,
				AllowableDiscountCurrency = mapFrom.AllowableDiscountCurrency,
				ApportionmentMode = mapFrom.ApportionmentMode,
				AssociatedStockDeclarationId = mapFrom.AssociatedStockDeclarationId,
				BorderTransportCountry = mapFrom.BorderTransportCountry,
				BorderTransportMode = mapFrom.BorderTransportMode,
				CdsDeclarationId = mapFrom.CdsDeclarationId,
				CdsOfflineImportDeclarationId = mapFrom.CdsOfflineImportDeclarationId,
				DeliveryTerms = mapFrom.DeliveryTerms,
				DeliveryTermsLocation = mapFrom.DeliveryTermsLocation,
				DeliveryTermsUnLocation = mapFrom.DeliveryTermsLocode,
				DispatchCountry = mapFrom.DispatchCountry,
				FrieghtChargesCurrency = mapFrom.FreightChargesCurrency,
				HandlingChargesAmount = mapFrom.HandlingChargesAmount,
				HandlingChargesCode = mapFrom.HandlingChargesCode,
				HandlingChargesCurrency = mapFrom.HandlingChargesCurrency,
				InsuranceCode = mapFrom.InsuranceCode,
				InsuranceCurrency = mapFrom.InsuranceCurrency,
				InternalDeclarationTypeId = mapFrom.InternalDeclarationTypeId,
				InvoiceCurrency = mapFrom.InvoiceCurrency,
				MovementReferenceNumber = mapFrom.MovementRefenceNumber,
				NatureOfTransaction = mapFrom.NatureOfTransaction,
				OtherChargesCode = mapFrom.OtherChargesCode,
				OtherChargesCurrency = mapFrom.OtherChargesCurrency,
				Representation = mapFrom.Representation,
				StockDeclarationId = mapFrom.StockDeclarationId,
				VatAdjustmentCode = mapFrom.VatAdjustmentCode,
				VatAdjustmentCurrency = mapFrom.VatAdjustmentCurrency,
				AllowableDiscountPercentageCode = mapFrom.AllowableDiscountPercentageCode
			};
		}

		/// <summary>
		/// The key is copied rather than generated, so the contract object must already hold
		/// StockDeclarationAdditionsDeductionsId before the POCO is inserted.
		/// </summary>
		public static StockDeclarationAdditionsDeductionsPoco ToPoco(this IStockDeclarationAdditionsDeductionsData mapFrom)
		{
			return new StockDeclarationAdditionsDeductionsPoco
			{
				AssociatedStockDeclarationId = mapFrom.AssociatedStockDeclarationId,
				Amount = mapFrom.Amount,
				Code = mapFrom.Code,
				Currency = mapFrom.Currency,
				Order = mapFrom.Order,
				StockDeclarationAdditionsDeductionsId = mapFrom.StockDeclarationAdditionsDeductionsId
			};
		}
	}
}
