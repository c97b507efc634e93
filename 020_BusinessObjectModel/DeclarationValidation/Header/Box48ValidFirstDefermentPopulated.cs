/*
 * For the same five declaration types as the other DAN rules, requires the first DAN prefix and
 * the first deferment number to be entered together or left out together.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box48ValidFirstDefermentPopulated : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ICR }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "ValidDeferment"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "First DAN [48] both prefix and number must be completed.";

            // Passes when both are missing or both are present; e.g. a prefix with an empty
            // number, or a number with no prefix, fails. An empty string counts as missing.
            return (objectToValidate.FirstDanPrefix.IsBusinessObjectNull() && string.IsNullOrEmpty(objectToValidate.FirstDefermentNumber)) ||
                   (!objectToValidate.FirstDanPrefix.IsBusinessObjectNull() && !string.IsNullOrEmpty(objectToValidate.FirstDefermentNumber));
        }
    }
}
