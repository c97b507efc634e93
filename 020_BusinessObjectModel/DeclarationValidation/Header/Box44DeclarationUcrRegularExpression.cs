/*
 * Checks the format of a Declaration UCR when one is given, for eleven declaration types; an empty
 * value passes here and is left to the mandatory UCR rule where that applies.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44DeclarationUcrRegularExpression : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISW, 
                                                                           DeclarationTypeConstants.IFW, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ICR,
                                                                           DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ECR,
                                                                           DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP}; }
        }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "ValidFormatDucr"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // Null or empty is not this rule's concern and passes.
            if (string.IsNullOrEmpty(objectToValidate.DeclarationUcr))
                return true;

            // The pattern wants a digit, two capital letters, then 1 to 32 capitals, digits,
            // hyphens or round brackets, so 4 to 35 characters; e.g. "9GB-ABC(1)" matches, while
            // "GB123" fails on its first character and any lowercase letter fails.
            if (RegexLibrary.TestValid("^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$", objectToValidate.DeclarationUcr))
                return true;

            InvalidMessage = "DUCR [44] is not in a valid format.";
            return false;
        }
    }
}
