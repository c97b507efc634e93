/*
 * Caps a chargeable volume's total chargeable weight at a fixed inclusive upper limit, and flags a
 * breach as an error on edit and commit. Unlike the mandatory rules, it takes its message from the
 * resource strings instead of a literal.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Job
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using Microsoft.Practices.Unity;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
    
    public class ChargeableVolumeTotalChargeableWeightBoundryValidationRule : OnDemandValidationRuleBase<IChargeableVolume>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get
            {
                return Resources.ChargeableVolumeTotalChargeableWeightBoundaryValidationRule;
            }
        }

        public override bool DoValidation(
            IChargeableVolume objectToValidate,
            IValidationContext context)
        {
            // The limit is a decimal built from its low, mid and high 32-bit words with the sign
            // flag false and scale 4, so it has four fractional digits. A weight exactly equal to
            // the limit passes. No lower bound is applied, so zero and negative weights also pass
            // this rule.
            return (objectToValidate.TotalChargeableWeight <= new Decimal(-1530494977, 232830, 0, false, 4));
        }
    }
}
