/*
 * Declares the charges that make up a value build-up. These are air transport costs, freight,
 * handling, allowable discount, insurance, other charges and VAT adjustment, each held as a
 * nullable decimal amount with currency and code strings. It also holds an apportionment mode and
 * a list of further additions and deductions.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsValueBuildUp: ISequoiaEntity, IUniqueIdentifier
    {

        string ApportionmentMode { get; set; }

        string AirportOfLoading { get; set; }

        decimal? AirTransportCosts { get; set; }

        string AirTransportCostsCode { get; set; }

        string FreightChargesCurrency { get; set; }

        /// <summary>
        /// FreightCharges has a currency but no code field, unlike handling, insurance, other
        /// charges and VAT adjustment.
        /// </summary>
        decimal? FreightCharges { get; set; }

        string HandlingChargesCurrency { get; set; }

        decimal? HandlingCharges { get; set; }

        string HandlingChargesCode { get; set; }

        string AllowableDiscountCurrency { get; set; }

        /// <summary>
        /// Discount has both an amount and a percentage field, each with its own code string; only
        /// the amount has a currency.
        /// </summary>
        decimal? AllowableDiscountAmount { get; set; }

        string AllowableDiscountAmountCode { get; set; }

        decimal? AllowableDiscountPercentage { get; set; }

        string AllowableDiscountPercentageCode { get; set; }

        string InsuranceCurrency { get; set; }

        decimal? Insurance { get; set; }

        string InsuranceCode { get; set; }

        string OtherChargesCurrency { get; set; }

        decimal? OtherCharges { get; set; }

        string OtherChargesCode { get; set; }

        string VatAdjustmentCurrency { get; set; }

        decimal? VatAdjustment { get; set; }

        string VatAdjustmentCode { get; set; }

        IList<ICdsAdditionsDeductions> OtherAdditionsAndDeductions { get; set; }

        /// <summary>
        /// The currency for air transport costs sits here, apart from its amount and code near the
        /// top.
        /// </summary>
        string AirTransportCostsCurrency { get; set; }
    }
}
