using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// Rating Detail Line Commodity Should be formatted correctly when Rate Class is X rule.
    /// 0XX
    /// </summary>
    public class AirWaybillRatingDetailLineCommodityShouldBeFormattedCorrectlyWhenRateClassIsXRule : OnDemandValidationRuleBase<IRatingDetailLine>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;

                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillRatingDetailLineCommodityShouldBeFormattedCorrectlyWhenRateClassIsXRuleErrorMessage; }
        }

        public override bool DoValidation(IRatingDetailLine objectToValidate, IValidationContext context)
        {
            // If the rate class is not provided, no validation is to be performed.
            if (string.IsNullOrEmpty(objectToValidate.WeightClassCode) ||
                 !objectToValidate.WeightClassCode.Equals("X", StringComparison.InvariantCultureIgnoreCase))
                return true;

            return RegexLibrary.TestValid("^[0-9]{1}[A-Z]{0,2}$", objectToValidate.Commodity);
        }
    }
}
