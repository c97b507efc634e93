/*
 * Builds a tax line XML object from a TaxlineResponse and wraps it in either the summary-level or
 * the item-level tax details type. Both wrappers share GetTaxLine, so the two wrapper types
 * contain identical tax line content for the same input.
 */
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping.FullDeclarationResponse
{
    class MapTaxDetailsToXml
    {
        internal static declarationGbAcceptanceResponseSummaryTaxDetails MapTaxlineResonseToXml(TaxlineResponse taxlineResponse)
        {
            return new declarationGbAcceptanceResponseSummaryTaxDetails
                       {
                           taxline = GetTaxLine(taxlineResponse)
                       };
        }

        public static declarationGbItemResponseTaxDetails MapItemTaxlineResponseToXml(TaxlineResponse taxlineResponse)
        {
            return new declarationGbItemResponseTaxDetails
                {
                    taxline = GetTaxLine(taxlineResponse)
                };
        }

        /// <summary>
        /// The payment method and tax type are always copied. The override code and tax rate are
        /// read only when IsBusinessObjectNull reports them as not null, and the two revenues are
        /// included only when they have a value.
        /// </summary>
        private static declarationGbTaxlineResponse GetTaxLine(TaxlineResponse taxlineResponse)
        {
            var taxline = new declarationGbTaxlineResponse
                {
                    methodOfPayment = taxlineResponse.TaxPaymentMethodCode
                };
            // The override code and tax rate are objects, and only their Code is written. The null
            // check keeps Code from being read on an absent object.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(taxlineResponse.TaxOverrideCode))
            {
                taxline.overrideCode = taxlineResponse.TaxOverrideCode.Code;
            }
            if (taxlineResponse.PreviousTaxRevenue.HasValue)
            {
                taxline.previousTaxRevenue = new monetaryType
                {
                    value = (double) taxlineResponse.PreviousTaxRevenue.Value
                };
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(taxlineResponse.TaxRate))
            {
                taxline.taxRate = taxlineResponse.TaxRate.Code;
            }
            taxline.taxType = taxlineResponse.TaxTypeCode;

            if (taxlineResponse.TaxRevenue.HasValue)
            {
                taxline.taxRevenue = new monetaryType
                {
                    value = (double) taxlineResponse.TaxRevenue.Value
                };
            }
            return taxline;
        }
    }
}
