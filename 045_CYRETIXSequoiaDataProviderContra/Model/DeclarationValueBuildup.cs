/*
 * Declares the value build-up of a declaration, made of optional charge amounts, each with its own
 * optional currency Guid. Every Guid and number except the key is nullable, so any charge may be
 * absent.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IDeclarationValueBuildupData
    {
        System.Guid ValueBuildUpId { get; set; }

        System.Guid? ForeignAirportId { get; set; }

        System.Guid? FreightChargeCurrencyId { get; set; }

        System.Guid? DiscountCurrencyId { get; set; }

        System.Guid? InsuranceCurrencyId { get; set; }

        System.Guid? OtherChargesDeductionsCurrencyId { get; set; }

        System.Guid? VatValueAdjustmentCurrencyId { get; set; }

        decimal? AirTransportCosts { get; set; }

        decimal? FreightChargeAmount { get; set; }

        decimal? DiscountAmount { get; set; }

        /// <summary>
        /// DiscountPercent is double here but decimal in IGbDeclarationData and IGbSadHeaderData,
        /// so copying it between them needs an explicit cast.
        /// </summary>
        double? DiscountPercent { get; set; }

        decimal? InsuranceAmount { get; set; }

        decimal? OtherChargesDeductionsAmount { get; set; }

        decimal? VatValueAdjustmentAmount { get; set; }

        string FreightApportionmentCode { get; set; }
    }
}
