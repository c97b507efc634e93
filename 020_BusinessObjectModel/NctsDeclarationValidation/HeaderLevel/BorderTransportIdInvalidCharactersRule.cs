/*
 * Raises an Alert when the border transport identity contains one of a fixed set of excluded
 * characters. A blank identity is accepted.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class BorderTransportIdInvalidCharactersRule : NctsDeclarationHeaderValidationRuleBase
    {
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Alert; }
        }

        public override string InvalidMessage
        {
            get;
            set;
        }

        public override string RuleName
        {
            get
            {
                return "BorderTransportIdInvalidCharactersRule";
            }
        }

        public BorderTransportIdInvalidCharactersRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // A null or empty identity skips the pattern test entirely, so a missing identity
            // alone never fails this rule.
            if (string.IsNullOrEmpty(recordToValidate.BorderTransportIdentity))
            {
                return true;
            }

            // The pattern lists £, $, ^, _, }, {, @ and ~ as single-character alternatives. The
            // failure message is set only when TestValid returns true for the identity.
            if (!RegexLibrary.TestValid(@"[£]|[$]|[\^]|[_]|[}]|[{]|[@]|[~]", recordToValidate.BorderTransportIdentity))
            {
                return true;
            }

            InvalidMessage = Properties.Resources.BorderTransportIdInvalidCharactersRuleMessage;
            return false;
        }
    }
}
