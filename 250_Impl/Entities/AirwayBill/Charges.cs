/*
 * Holds the charge figures of an airway bill as settable properties with no logic: paired prepaid
 * and collect amounts, eight other-charge slots and a set of boolean flags. Nothing here computes
 * or checks any total, so callers fill and read each property directly.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class Charges : ICharges
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// These are nullable amounts, so null means no value was set, which is not the same as an
        /// explicit 0. Every prepaid figure has a collect twin.
        /// </summary>
        public decimal? PrepaidWeightCharge { get; set; }

        public decimal? CollectWeightCharge { get; set; }

        public decimal? PrepaidValuationCharge { get; set; }

        public decimal? CollectValuationCharge { get; set; }

        public decimal? PrepaidTotalOtherChargesDueAgent { get; set; }

        public decimal? CollectTotalOtherChargesDueAgent { get; set; }

        public decimal? PrepaidTotalOtherChargesDueCarrier { get; set; }

        public decimal? CollectTotalOtherChargesDueCarrier { get; set; }

        /// <summary>
        /// The totals are stored, not derived, so they keep their set value even if the amounts
        /// above change.
        /// </summary>
        public decimal? TotalPrepaid { get; set; }

        public decimal? TotalCollect { get; set; }

        public bool PrintAsAgreed { get; set; }

        public decimal? PrepaidTax { get; set; }

        public decimal? CollectTax { get; set; }
    
        /// <summary>
        /// There are eight fixed slots rather than a list, and each one is null until assigned.
        /// </summary>
        public IOtherCharge OtherCharge1 { get; set; }

        public IOtherCharge OtherCharge2 { get; set; }

        public IOtherCharge OtherCharge3 { get; set; }

        public IOtherCharge OtherCharge4 { get; set; }

        public IOtherCharge OtherCharge5 { get; set; }

        public IOtherCharge OtherCharge6 { get; set; }

        public IOtherCharge OtherCharge7 { get; set; }

        public IOtherCharge OtherCharge8 { get; set; }

        /// <summary>
        /// Each flag matches a charge group above by name. As bools they default to false, and this
        /// class does not act on them.
        /// </summary>
        public bool TotalUnlocked { get; set; }

        public bool TotalOtherChargesDueCarrierUnlocked { get; set; }

        public bool TotalOtherChargesDueAgentUnlocked { get; set; }

        public bool TaxUnlocked { get; set; }

        public bool ValuationChargeUnlocked { get; set; }

        public bool WeightChargeUnlocked { get; set; }
    }
}
