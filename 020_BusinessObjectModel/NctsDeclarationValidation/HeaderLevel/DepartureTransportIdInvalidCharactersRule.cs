/*
 * Raises an Alert when the departure transport identity contains a character from a fixed excluded
 * set, using the same pattern as the border transport identity rule.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class DepartureTransportIdInvalidCharactersRule : NctsDeclarationHeaderValidationRuleBase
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
                return "DepartureTransportIdInvalidCharactersRule";
            }
        }

        public DepartureTransportIdInvalidCharactersRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // A null or empty identity is accepted without testing the pattern.
            if (string.IsNullOrEmpty(recordToValidate.DepartureTransportIdentity))
            {
                return true;
            }

            // The alternatives are the single characters £, $, ^, _, }, {, @ and ~. The failure
            // message is set only when TestValid returns true for the identity.
            if (!RegexLibrary.TestValid(@"[£]|[$]|[\^]|[_]|[}]|[{]|[@]|[~]", recordToValidate.DepartureTransportIdentity))
            {
                return true;
            }

            InvalidMessage = Properties.Resources.DepartureTransportIdInvalidCharactersRuleMessage;
            return false;
        }
    }
}
