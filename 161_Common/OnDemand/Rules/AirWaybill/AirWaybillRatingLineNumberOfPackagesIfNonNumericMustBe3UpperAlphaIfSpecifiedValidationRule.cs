/*
 * Accepts a rating line's Pieces value if it is blank, if it parses as an integer, or if it is
 * exactly three uppercase letters. Numeric ranges are left to the companion numeric rule.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillRatingLineNumberOfPackagesIfNonNumericMustBe3UpperAlphaIfSpecifiedValidationRule : OnDemandValidationRuleBase<IRatingDetailLine>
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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return Properties.Resources.AirWaybillRatingLineNumberOfPackagesIfNonNumericMustBe3UpperAlphaIfSpecifiedValidationRuleMessage;
            }
        }

        public override bool DoValidation(IRatingDetailLine objectToValidate, IValidationContext context)
        {
            // A missing line or empty Pieces counts as valid, because the rule applies only when a
            // value is given.
            if (objectToValidate == null || string.IsNullOrEmpty(objectToValidate.Pieces))
            {
                return true;
            }

            int pieces;
            // Any integer passes here, including "0" or "-5". Range limits belong to the numeric
            // rule.
            if (int.TryParse(objectToValidate.Pieces, out pieces))
            {
                return true;
            }

            // Non-integers must be three ASCII uppercase letters, so "ABC" passes while "abc",
            // "AB" and "12.5" fail.
            return RegexLibrary.TestValid("^[A-Z]{3}$", objectToValidate.Pieces);
        }
    }
}
