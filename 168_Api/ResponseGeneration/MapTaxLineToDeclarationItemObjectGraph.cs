/*
 * Turns a declaration item's Taxline business objects into outgoing tax lines, either in a C21
 * form or in the fuller standard form. Each method asks the target item for a new line for each
 * source line. It then copies each numeric value that is present, converted to double, together
 * with its Specified flag, and each code that is neither null nor empty. A value that is absent
 * leaves the new line's field as it was created.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using Ids = CYRETIX.Sequoia.Api.Common.Domain;

namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
	class MapTaxLineToDeclarationItemObjectGraph
	{
        /// <summary>
        /// The C21 form carries amount, base amount, base quantity, payment method and tax type;
        /// the override code and the rate are not mapped here.
        /// </summary>
        internal static void MapC21TaxLineToDeclarationItems(Ids.IDeclarationItem declarationItem, ReadOnlyEntityList<Taxline> taxlines)
        {
            Ids.c21Taxline taxLine;

            foreach (Taxline taxline in taxlines)
            {
                // A line is added for every source taxline even when none of its values are
                // present. Example: a taxline with Amount 12.5 and nothing else yields a line with
                // amount 12.5 and amountSpecified true.
                taxLine = declarationItem.AddC21Taxline();
                if (taxline.Amount.HasValue)
                {
                    taxLine.amount = Convert.ToDouble(taxline.Amount.Value);
                    taxLine.amountSpecified = true;
                }
                if (taxline.BaseAmount.HasValue)
                {
                    taxLine.baseAmount = Convert.ToDouble(taxline.BaseAmount.Value);
                    taxLine.baseAmountSpecified = true;
                }
                if (taxline.BaseQuantity.HasValue)
                {
                    taxLine.baseQuantity = Convert.ToDouble(taxline.BaseQuantity.Value);
                    taxLine.baseQuantitySpecified = true;
                }
                // A null or empty code leaves methodOfPayment as the new line had it rather than
                // setting it to an empty value.
                if (!String.IsNullOrEmpty(taxline.TaxPaymentMethod.Code))
                {
                    taxLine.methodOfPayment = taxline.TaxPaymentMethod.Code;
                }
                if (!String.IsNullOrEmpty(taxline.TaxType.Code))
                {
                    taxLine.type = taxline.TaxType.Code;
                }
            }
        }

        /// <summary>
        /// Takes the same steps as the C21 method, plus the override code and the rate, both copied
        /// as codes under the same null-or-empty check.
        /// </summary>
        internal static void MapTaxLinesToDeclarationItems(Ids.IDeclarationItem declarationItem, ReadOnlyEntityList<Taxline> taxlines)
        {
            Ids.taxline taxLine;

            foreach (Taxline taxline in taxlines)
            {
                taxLine = declarationItem.AddTaxline();
                if (taxline.Amount.HasValue)
                {
                    taxLine.amount = Convert.ToDouble(taxline.Amount.Value);
                    taxLine.amountSpecified = true;
                }
                if (taxline.BaseAmount.HasValue)
                {
                    taxLine.baseAmount = Convert.ToDouble(taxline.BaseAmount.Value);
                    taxLine.baseAmountSpecified = true;
                }
                if (taxline.BaseQuantity.HasValue)
                {
                    taxLine.baseQuantity = Convert.ToDouble(taxline.BaseQuantity.Value);
                    taxLine.baseQuantitySpecified = true;
                }
                if (!String.IsNullOrEmpty(taxline.TaxPaymentMethod.Code))
                {
                    taxLine.methodOfPayment = taxline.TaxPaymentMethod.Code;
                }
                if (!String.IsNullOrEmpty(taxline.TaxOverrideCode.Code))
                {
                    taxLine.overrideCode = taxline.TaxOverrideCode.Code;
                }
                if (!String.IsNullOrEmpty(taxline.TaxRate.Code))
                {
                    taxLine.rate = taxline.TaxRate.Code;
                }
                if (!String.IsNullOrEmpty(taxline.TaxType.Code))
                {
                    taxLine.type = taxline.TaxType.Code;
                }
            }
        }
	}
}
