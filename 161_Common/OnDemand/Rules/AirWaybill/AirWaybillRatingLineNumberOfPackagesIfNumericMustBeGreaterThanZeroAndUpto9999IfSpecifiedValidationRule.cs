/*
 * Accepts a rating line's Pieces value if it is blank or not numeric. A numeric value must be
 * written as one to four digits and be greater than zero. Text that does not parse as a number is
 * left to the companion three-letter rule, so each value falls under exactly one of the two rules.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillRatingLineNumberOfPackagesIfNumericMustBeGreaterThanZeroAndUpto9999IfSpecifiedValidationRule : OnDemandValidationRuleBase<IRatingDetailLine>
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
                return Properties.Resources.AirWaybillRatingLineNumberOfPackagesIfNumericMustBeGreaterThanZeroAndUpto9999IfSpecifiedValidationRuleMessage;
            }
        }

        public override bool DoValidation(IRatingDetailLine objectToValidate, IValidationContext context)
        {
            if (objectToValidate == null || String.IsNullOrEmpty(objectToValidate.Pieces))
            {
                return true;
            }

            // A value counts as numeric if double.TryParse accepts it, so "12.5", "-3" and "1e3"
            // are handled here rather than skipped.
            if (!IsNumeric(objectToValidate.Pieces))
            {
                return true;
            }

            // Rejects signs, decimal points, exponents, whitespace and anything over four digits.
            // For example, "-3", "12.5", " 12" and "10000" all fail.
            if (!RegexLibrary.TestValid("^\\d{1,4}$", objectToValidate.Pieces))
            {
                return false;
            }

            int pieces;
            // Catches digit strings that match \d but that int.TryParse does not accept.
            if (!int.TryParse(objectToValidate.Pieces, out pieces))
            {
                return false;
            }

            // Rejects all-zero strings such as "0" or "0000". The valid range is therefore 1 to
            // 9999, and "0042" passes as 42.
            return pieces > 0;
        }

        /// <summary>
        /// Uses the current culture's default double parsing, so a value's decimal and group
        /// separators are read according to that culture.
        /// </summary>
        private bool IsNumeric(string str)
        {
            double f;

            if (double.TryParse(str, out f))
            {
                return true;
            }

            return false;
        }
    }
}
