/*
 * Collects value adjustments for a declaration, pairing each of five charge amounts with its own
 * currency lookup. It adds a foreign airport, air transport costs, a discount percent and a
 * freight apportionment code.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclarationValueBuildUp : ISequoiaEntity, IUniqueIdentifier
    {
        IUnLocationLookup ForeignAirport { get; set; }
        ICurrencyLookup FreightChargeCurrency { get; set; }
        ICurrencyLookup DiscountCurrency { get; set; }
        ICurrencyLookup InsuranceCurrency { get; set; }
        ICurrencyLookup OtherChargesCurrency { get; set; }
        ICurrencyLookup VatValueAdjustmentCurrency { get; set; }
        decimal? FreightChargeAmount { get; set; }
        decimal? DiscountAmount { get; set; }
        decimal? InsuranceAmount { get; set; }
        decimal? OtherChargesAmount { get; set; }
        decimal? VatValueAdjustmentAmount { get; set; }
        decimal? AirTransportCosts { get; set; }
        /// <summary>
        /// Discount can be given both as DiscountAmount with its currency and as this percent; the
        /// interface does not choose between them.
        /// </summary>
        decimal? DiscountPercent { get; set; }
        string FreightApportionmentCode { get; set; }
    }
}
