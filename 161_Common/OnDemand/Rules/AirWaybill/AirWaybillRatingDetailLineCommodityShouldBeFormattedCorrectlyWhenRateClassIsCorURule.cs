/*
 * Checks a rating detail line's commodity when its weight class code is C or U in either case,
 * requiring four to seven digits; a missing or other class code passes unchecked. The rule is an
 * error-level check for both edit and commit validation.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// Rating Detail Line Commodity Should be formatted correctly when Rate Class is C or U rule.
    /// </summary>
    public class AirWaybillRatingDetailLineCommodityShouldBeFormattedCorrectlyWhenRateClassIsCorURule : OnDemandValidationRuleBase<IRatingDetailLine>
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
            get
            {
                return Resources.AirWaybillRatingDetailLineCommodityShouldBeFormattedCorrectlyWhenRateClassIsCorURuleErrorMessage;
            }
        }

        /// <summary>
        /// A true result means the line passes this rule, so every line without rate class C or U
        /// is accepted at once.
        /// </summary>
        public override bool DoValidation(IRatingDetailLine objectToValidate, IValidationContext context)
        {
            // If the rate class is not provided, no validation is to be performed.
            if (string.IsNullOrEmpty(objectToValidate.WeightClassCode) ||
                (!objectToValidate.WeightClassCode.Equals("C", StringComparison.InvariantCultureIgnoreCase) &&
                 !objectToValidate.WeightClassCode.Equals("U", StringComparison.InvariantCultureIgnoreCase)))
                return true;

            // Anchored pattern: for example, "1234" and "1234567" pass, but "123", "12345678" or
            // "12A4" fail.
            return RegexLibrary.TestValid("^[0-9]{4,7}$", objectToValidate.Commodity);
        }
    }
}
