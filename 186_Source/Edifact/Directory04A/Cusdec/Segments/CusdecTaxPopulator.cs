/*
 * Adds one tax line to a CUSDEC item segment for each tax line on the declaration item, copying
 * the amounts as text and the payment method, override, rate and type codes.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
	internal static class CusdecTaxPopulator
	{
		internal static void PopulateSegmentFromDeclarationItem<T>( T cusdecCstItemSegment, DeclarationItem declarationItem )
			where T : CusdecCstItemBaseSegment
		{
			foreach ( var declarationTaxLine in declarationItem.Taxlines )
			{
				var taxTaxLine = cusdecCstItemSegment.AddTaxTaxLine();
				// Amounts are written with two decimals in the current culture, so 12.5 becomes
				// 12.50, and an unset amount becomes an empty string.
				taxTaxLine.BaseAmount = declarationTaxLine.BaseAmount.HasValue ? string.Format( "{0:f2}", declarationTaxLine.BaseAmount.Value ) : string.Empty;
				taxTaxLine.TaxBaseQuantity = declarationTaxLine.BaseQuantity.HasValue ? string.Format( "{0:f2}", declarationTaxLine.BaseQuantity.Value ) : string.Empty;
				taxTaxLine.DeclaredAmount = declarationTaxLine.Amount.HasValue ? string.Format( "{0:f2}", declarationTaxLine.Amount.Value ) : string.Empty;
				taxTaxLine.MethodOfPaymentCode = declarationTaxLine.TaxPaymentMethod.Code;
				taxTaxLine.TaxOverrideCode = declarationTaxLine.TaxOverrideCode.Code;
				taxTaxLine.TaxRateId = declarationTaxLine.TaxRate.Code.Trim();
				taxTaxLine.TaxTypeCode = declarationTaxLine.TaxType.Code;
			}
		}
	}
}
