/*
 * Declares the charges section: prepaid and collect amounts per charge kind, their totals, eight
 * other-charge slots and unlocked flags.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface ICharges : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Amounts are nullable decimals, so an empty field (null) stays distinct from an explicit
        /// zero charge.
        /// </summary>
        decimal? PrepaidWeightCharge { get; set; }
        decimal? CollectWeightCharge { get; set; }
        decimal? PrepaidValuationCharge { get; set; }
        decimal? CollectValuationCharge { get; set; }
        decimal? PrepaidTotalOtherChargesDueAgent { get; set; }
        decimal? CollectTotalOtherChargesDueAgent { get; set; }
        decimal? PrepaidTotalOtherChargesDueCarrier { get; set; }
        decimal? CollectTotalOtherChargesDueCarrier { get; set; }
        decimal? TotalPrepaid { get; set; }
        decimal? TotalCollect { get; set; }
        bool PrintAsAgreed { get; set; }
        decimal? PrepaidTax { get; set; }
        decimal? CollectTax { get; set; }
        /// <summary>
        /// There are exactly eight fixed IOtherCharge slots, so a ninth charge needs a new property
        /// rather than a list entry.
        /// </summary>
        IOtherCharge OtherCharge1 { get; set; }
        IOtherCharge OtherCharge2 { get; set; }
        IOtherCharge OtherCharge3 { get; set; }
        IOtherCharge OtherCharge4 { get; set; }
        IOtherCharge OtherCharge5 { get; set; }
        IOtherCharge OtherCharge6 { get; set; }
        IOtherCharge OtherCharge7 { get; set; }
        IOtherCharge OtherCharge8 { get; set; }
        /// <summary>
        /// Each Unlocked flag matches a charge group above by name, for example
        /// WeightChargeUnlocked with the weight charge pair, but the interface enforces no link.
        /// </summary>
        bool TotalUnlocked { get; set; }
        bool TotalOtherChargesDueCarrierUnlocked { get; set; }
        bool TotalOtherChargesDueAgentUnlocked { get; set; }
        bool TaxUnlocked { get; set; }
        bool ValuationChargeUnlocked { get; set; }
        bool WeightChargeUnlocked { get; set; }
    }
}
