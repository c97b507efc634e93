/*
 * Checks that an item's gross mass, when set and non-zero, converts to text of up to 11 integer
 * digits with an optional 1 to 3 decimal places.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using System;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Validation;

    public class Box46GrossMassShouldMeetRegularExpression : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.ESD,
                               DeclarationTypeConstants.ELP,
                               DeclarationTypeConstants.EFD,
                               DeclarationTypeConstants.ECR,
                               DeclarationTypeConstants.ESP
                           };
            }
        }

        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Error;
            }
        }

        public override string RuleName
        {
            get
            {
                return "GrossMassValid";
            }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Null or zero skips the pattern; otherwise the value's default string form is
            // matched. So 12.5 and 12345 pass, 12.3456 fails on four decimals, and a negative
            // value fails because the pattern allows no sign.
            if (objectToValidate.GrossMass.IsNullOrZero()
                || CYRETIX.Sequoia.Common.RegexLibrary.TestValid("^[0-9]{1,11}(\\.[0-9]{1,3})?$", Convert.ToString(objectToValidate.GrossMass.Value)))
            {
                return true;
            }
            // Only reached when the value is non-zero and its text did not match the pattern.
            InvalidMessage = string.Format("Item {0}: Gross Mass [46] must be greater than or equal to 0 and no more than 3 decimal places.",
                objectToValidate.ItemNumber);
            return false;
        }
    }
}
