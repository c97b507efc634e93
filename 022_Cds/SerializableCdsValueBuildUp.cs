/*
 * Valuation components, attached to a declaration through ValueBuildUp. Most charges follow a
 * pattern of a currency string, a nullable amount and a code string. FreightCharges has a currency
 * but no code, and AirTransportCosts declares its currency last in the class. Amounts are
 * nullable, so an absent charge stays null, and the OtherAdditionsAndDeductions list is not
 * created here.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsValueBuildUpData
    {
        public string ApportionmentMode { get; set; }

        public string AirportOfLoading { get; set; }

        public decimal? AirTransportCosts { get; set; }

        public string AirTransportCostsCode { get; set; }

        public string FreightChargesCurrency { get; set; }

        public decimal? FreightCharges { get; set; }

        public string HandlingChargesCurrency { get; set; }

        public decimal? HandlingCharges { get; set; }

        public string HandlingChargesCode { get; set; }

        public string AllowableDiscountCurrency { get; set; }

        /// <summary>
        /// A discount can be given as an amount or as a percentage, each with its own code, and
        /// nothing here stops both from being set.
        /// </summary>
        public decimal? AllowableDiscountAmount { get; set; }

        public string AllowableDiscountAmountCode { get; set; }

        public decimal? AllowableDiscountPercentage { get; set; }

        public string AllowableDiscountPercentageCode { get; set; }

        public string InsuranceCurrency { get; set; }

        public decimal? Insurance { get; set; }

        public string InsuranceCode { get; set; }

        public string OtherChargesCurrency { get; set; }

        public decimal? OtherCharges { get; set; }

        public string OtherChargesCode { get; set; }

        public string VatAdjustmentCurrency { get; set; }

        public decimal? VatAdjustment { get; set; }

        public string VatAdjustmentCode { get; set; }

        public string InvoiceCurrency { get; set; }

        public decimal? InvoiceAmount { get; set; }

        public decimal? ExchangeRate { get; set; }

        /// <summary>
        /// Stored as given, not computed here from InvoiceAmount and ExchangeRate.
        /// </summary>
        public decimal? InvoiceAmountInGbp { get; set; }

        public decimal? TotalNetMass { get; set; }

        public decimal? AncillaryChargesInGbp { get; set; }

        public string AirTransportCostsCurrency { get; set; }

        public IList<SerializableCdsAdditionsDeductions> OtherAdditionsAndDeductions { get; set; }
    }
}
