/*
 * For IFD, IFW, ISD and ISW declarations, checks the government contractor EORI on the header when
 * one is entered.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44GovernmentContractorShouldMeetRegularExpression : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW}; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "ValidGovernmentContractor"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Government Contractor [44] is not in the correct format.";

            // Empty passes; otherwise exactly 12 capitals or digits are needed, so an 11- or
            // 13-character value, or one containing lowercase letters, fails.
            return string.IsNullOrEmpty(objectToValidate.GovernmentContractorEori) || RegexLibrary.TestValid("^[A-Z0-9]{12}$", objectToValidate.GovernmentContractorEori);
        }
    }
}
