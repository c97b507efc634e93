/*
 * Checks the number on a single Container. A missing number passes; otherwise the number must
 * match a fixed pattern, and the failure message names the item that owns the container.
 */
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box31ContainerRegularExpression : DeclarationValidationRuleBase<Container>
    {
        public override string[] ValidationContext { get { return new string[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ECR, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESP, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESD }; } }
        public override FailedValidationType RuleType { get { return FailedValidationType.Exception; } }
        public override string RuleName { get { return "ContainerRegularExpression"; } }

        protected override bool Execute(Container objectToValidate)
        {
            // A null or empty number is not this rule's concern, so it passes before the pattern
            // is tried.
            if(string.IsNullOrEmpty(objectToValidate.Number)) return true;
            // Allows 1 to 17 characters from upper-case letters, digits, space and the listed
            // punctuation. Lower-case letters fail, so "abcu1" is rejected while "ABCU 123"
            // passes, and 18 characters fail.
            if (RegexLibrary.TestValid(@"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>]{1,17}$", objectToValidate.Number))
            {
                return true;
            }
            InvalidMessage = string.Format("Item {0}: Container Number [31] is not recognised.", objectToValidate.DeclarationItem.ItemNumber);
            return false;
        }
    }
}
