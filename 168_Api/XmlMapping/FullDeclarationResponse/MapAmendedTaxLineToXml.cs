/*
 * Converts one amended tax line response into its XML wrapper. It creates an empty XML tax line,
 * lets four private helpers fill it in turn, and attaches it to the amended-tax-details container.
 * Each helper writes its own group of properties, pairing the current and previous value of the
 * same quantity, amount or code, so the call order does not change the result. Optional numeric
 * inputs are copied only when present, while codes are copied unconditionally.
 */
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping.FullDeclarationResponse
{
    internal class MapAmendedTaxLineToXml
    {
        /// <summary>
        /// Returns a new container on every call, and the input response is only read.
        /// </summary>
        internal static declarationGbItemResponseAmendedTaxDetails MapAmendedTaxLine(ItemAmendmentTaxlineResponse taxlineResponse)
        {
            var itemResponseAmendedTaxDetails = new declarationGbItemResponseAmendedTaxDetails ();
            var taxLine = new declarationGbItemAmendmentTaxLineResponse();
            SetBaseQuantityValues(taxlineResponse, taxLine);
            SetRevenueAmountValues(taxlineResponse, taxLine);
            SetBaseAmountValues(taxlineResponse, taxLine);
            SetCodevalues(taxlineResponse, taxLine);
            itemResponseAmendedTaxDetails.amendedTaxline = taxLine;
            return itemResponseAmendedTaxDetails;
        }

        /// <summary>
        /// Base quantities are converted to float, so an input carrying more precision than a float
        /// holds loses digits on the way out.
        /// </summary>
        private static void SetBaseQuantityValues(ItemAmendmentTaxlineResponse taxlineResponse,
            declarationGbItemAmendmentTaxLineResponse declarationGbItemAmendmentTaxLineResponse)
        {
            if (taxlineResponse.CurrentBaseQuantity.HasValue)
            {
                declarationGbItemAmendmentTaxLineResponse.currentBaseQuantity = (float) taxlineResponse.CurrentBaseQuantity;
                // The Specified flag marks the value as present, following the XML serializer
                // convention for optional value fields. Leaving it false keeps the element out
                // even though the field holds a number.
                declarationGbItemAmendmentTaxLineResponse.currentBaseQuantitySpecified = true;
            }
            if (taxlineResponse.PreviousBaseQuantity.HasValue)
            {
                declarationGbItemAmendmentTaxLineResponse.previousBaseQuantity =
                    (float) taxlineResponse.PreviousBaseQuantity;
                declarationGbItemAmendmentTaxLineResponse.previousBaseQuantitySpecified = true;
            }
        }

        /// <summary>
        /// Revenue amounts have no Specified flag: an absent input leaves the monetaryType
        /// reference null, and a present one is wrapped with its value cast to a nullable double.
        /// </summary>
        private static void SetRevenueAmountValues(ItemAmendmentTaxlineResponse taxlineResponse,
            declarationGbItemAmendmentTaxLineResponse declarationGbItemAmendmentTaxLineResponse)
        {
            if (taxlineResponse.CurrentRevenueAmount.HasValue)
            {
                declarationGbItemAmendmentTaxLineResponse.currentRevenueAmount = new monetaryType()
                                                                                     {
                                                                                         value =
                                                                                             (double?)
                                                                                             taxlineResponse.
                                                                                                 CurrentRevenueAmount
                                                                                     };
            }
            if (taxlineResponse.PreviousRevenueAmount.HasValue)
            {
                declarationGbItemAmendmentTaxLineResponse.previousRevenueAmount = new monetaryType()
                    {
                        value =
                            (double?)
                            taxlineResponse.
                                PreviousRevenueAmount
                    };
            }
        }

        /// <summary>
        /// Same pattern as the revenue amounts, applied to the current and previous tax base
        /// amounts.
        /// </summary>
        private static void SetBaseAmountValues(ItemAmendmentTaxlineResponse taxlineResponse,
            declarationGbItemAmendmentTaxLineResponse declarationGbItemAmendmentTaxLineResponse)
        {
            if (taxlineResponse.CurrentTaxBaseAmount.HasValue)
            {
                declarationGbItemAmendmentTaxLineResponse.currentTaxBaseAmount = new monetaryType()
                    {
                        value =
                            (double?)
                            taxlineResponse.
                                CurrentTaxBaseAmount
                    };
            }
            if (taxlineResponse.PreviousTaxBaseAmount.HasValue)
            {
                declarationGbItemAmendmentTaxLineResponse.previousTaxBaseAmount = new monetaryType()
                    {
                        value =
                            (double?)
                            taxlineResponse.
                                PreviousTaxBaseAmount
                    };
            }
        }

        /// <summary>
        /// Payment method, tax rate and tax type codes are plain copies, so null inputs stay null
        /// in the output.
        /// </summary>
        private static void SetCodevalues(ItemAmendmentTaxlineResponse taxlineResponse,
            declarationGbItemAmendmentTaxLineResponse declarationGbItemAmendmentTaxLineResponse)
        {
            declarationGbItemAmendmentTaxLineResponse.currentMethodOfPayment = taxlineResponse.CurrentMethodOfPaymentCode;
            declarationGbItemAmendmentTaxLineResponse.previousMethodOfPayment =
                taxlineResponse.PreviousMethodOfPaymentCode;
            // Both override codes are read through .Code, so the current and previous
            // TaxOverrideCode objects must be non-null or the mapping throws.
            declarationGbItemAmendmentTaxLineResponse.currentTaxOverrideCode =
                taxlineResponse.CurrentTaxOverrideCode.Code;
            declarationGbItemAmendmentTaxLineResponse.previousTaxOverrideCode =
                taxlineResponse.PreviousTaxOverrideCode.Code;
            declarationGbItemAmendmentTaxLineResponse.currentTaxRate = taxlineResponse.CurrentTaxRateCode;
            declarationGbItemAmendmentTaxLineResponse.previousTaxRate = taxlineResponse.PreviousTaxRateCode;
            declarationGbItemAmendmentTaxLineResponse.currentTaxType = taxlineResponse.CurrentTaxTypeCode;
            declarationGbItemAmendmentTaxLineResponse.previousTaxType = taxlineResponse.PreviousTaxTypeCode;
        }
    }
}
