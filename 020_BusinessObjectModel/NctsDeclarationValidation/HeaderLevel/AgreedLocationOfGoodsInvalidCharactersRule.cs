/*
 * Raises an Alert when either the agreed location of goods text or its code contains a character
 * from a fixed excluded set. When both are blank, the rule passes at once.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class AgreedLocationOfGoodsInvalidCharactersRule : NctsDeclarationHeaderValidationRuleBase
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
                return "AgreedLocationOfGoodsInvalidCharactersRule";
            }
        }

        public AgreedLocationOfGoodsInvalidCharactersRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // This skips only when both are blank; if just one is filled in, both values still go
            // to the pattern check below.
            if (string.IsNullOrEmpty(recordToValidate.AgreedLocationOfGoods) && string.IsNullOrEmpty(recordToValidate.AgreedLocationOfGoodsCode))
            {
                return true;
            }

            // The pattern lists £, $, ^, _, }, {, @ and ~ as single-character alternatives. The
            // rule passes only when TestValid returns false for both the text and the code.
            if (!RegexLibrary.TestValid(@"[£]|[$]|[\^]|[_]|[}]|[{]|[@]|[~]", recordToValidate.AgreedLocationOfGoods) && !RegexLibrary.TestValid(@"[£]|[$]|[\^]|[_]|[}]|[{]|[@]|[~]", recordToValidate.AgreedLocationOfGoodsCode))
            {
                return true;
            }

            InvalidMessage = Properties.Resources.AgreedLocationOfGoodsInvalidCharactersRuleMessage;
            return false;
        }
    }
}
