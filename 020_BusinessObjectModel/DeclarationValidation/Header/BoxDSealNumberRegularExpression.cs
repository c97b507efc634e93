/*
 * Checks one Seal's number against a fixed character pattern for five declaration types, raising
 * an Error. The failing number is placed in the message so each bad seal can be told apart.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class BoxDSealNumberRegularExpression : DeclarationValidationRuleBase<Seal>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ECR, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ELP, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP};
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
                return "SealFormat";
            }
        }

        protected override bool Execute(Seal objectToValidate)
        {
            // The pattern accepts 1 to 20 characters drawn from upper-case letters, digits, space
            // and the listed punctuation. For example, "AB 123/4" passes, but "ab123" fails on its
            // lower case and a 21-character number fails on length.
            if (RegexLibrary.TestValid(@"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,20}$", objectToValidate.SealNumber))
            {
                return true;
            }

            // The seal number comes first in the text, e.g. "x1 Seals [D] is not in a valid
            // format."
            this.InvalidMessage = string.Format("{0} Seals [D] is not in a valid format.", objectToValidate.SealNumber);
            return false;
        }
    }
}
