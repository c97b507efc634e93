#region

using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The value build up.
    /// </summary>
    public interface ICdsValueBuildUpData
    {
        /// <summary>
        ///     The apportionment mode.
        /// </summary>
        string ApportionmentMode { get; set; }

        /// <summary>
        ///     The airport of loading.
        /// </summary>
        string AirportOfLoading { get; set; }

        /// <summary>
        ///     The air transport costs.
        /// </summary>
        decimal? AirTransportCosts { get; set; }

        /// <summary>
        ///     The air transport costs code
        /// </summary>
        string AirTransportCostsCode { get; set; }

        /// <summary>
        ///     The freight charges currency.
        /// </summary>
        string FreightChargesCurrency { get; set; }

        /// <summary>
        ///     The freight charges.
        /// </summary>
        decimal? FreightCharges { get; set; }

        /// <summary>
        ///     The handling charges currency.
        /// </summary>
        string HandlingChargesCurrency { get; set; }

        /// <summary>
        ///     The handling charges.
        /// </summary>
        decimal? HandlingCharges { get; set; }

        /// <summary>
        ///     The handling charges code.
        /// </summary>
        string HandlingChargesCode { get; set; }

        /// <summary>
        ///     The allowable discount currency.
        /// </summary>
        string AllowableDiscountCurrency { get; set; }

        /// <summary>
        ///     The allowable discount amount.
        /// </summary>
        decimal? AllowableDiscountAmount { get; set; }

        /// <summary>
        ///     The allowable discount amount code.
        /// </summary>
        string AllowableDiscountAmountCode { get; set; }

        /// <summary>
        ///     The allowable discount percentage.
        /// </summary>
        decimal? AllowableDiscountPercentage { get; set; }

        /// <summary>
        ///     The allowable discount percentage code.
        /// </summary>
        string AllowableDiscountPercentageCode { get; set; }

        /// <summary>
        ///     The insurance currency.
        /// </summary>
        string InsuranceCurrency { get; set; }

        /// <summary>
        ///     The insurance.
        /// </summary>
        decimal? Insurance { get; set; }

        /// <summary>
        ///     The insurance code.
        /// </summary>
        string InsuranceCode { get; set; }

        /// <summary>
        ///     The other charges currency.
        /// </summary>
        string OtherChargesCurrency { get; set; }

        /// <summary>
        ///     The other charges.
        /// </summary>
        decimal? OtherCharges { get; set; }

        /// <summary>
        ///     The other charges code.
        /// </summary>
        string OtherChargesCode { get; set; }

        /// <summary>
        ///     The vat adjustment currency.
        /// </summary>
        string VatAdjustmentCurrency { get; set; }

        /// <summary>
        ///     The vat adjustment.
        /// </summary>
        decimal? VatAdjustment { get; set; }

        /// <summary>
        ///     The vat adjustment code.
        /// </summary>
        string VatAdjustmentCode { get; set; }

        /// <summary>
        ///     The other additions and deductions.
        /// </summary>
        IList<ICdsAdditionsDeductionsData> OtherAdditionsAndDeductions { get; set; }

        /// <summary>
        ///     The air transport costs currency.
        /// </summary>
        string AirTransportCostsCurrency { get; set; }
    }
}
