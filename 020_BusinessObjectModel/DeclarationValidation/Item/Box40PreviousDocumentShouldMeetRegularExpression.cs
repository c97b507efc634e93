/*
 * Checks the text of each previous document reference. An empty or null reference passes, and a
 * present one must match a fixed character set and length.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box40PreviousDocumentShouldMeetRegularExpression : DeclarationValidationRuleBase<PreviousDocument>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new string[]
						   {
							   DeclarationTypeConstants.IFD,DeclarationTypeConstants.ISD,DeclarationTypeConstants.ISW,DeclarationTypeConstants.IFW, //Import
							   DeclarationTypeConstants.ELP,DeclarationTypeConstants.SFD,DeclarationTypeConstants.EFD,DeclarationTypeConstants.ESD,DeclarationTypeConstants.ECR,DeclarationTypeConstants.ESP, //Export
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ValidPreviousDocumentReference"; }
        }

        protected override bool Execute(PreviousDocument objectToValidate)
        {
            // The pattern accepts 1 to 35 characters drawn from upper-case letters, digits, space
            // and the listed punctuation. "AB-123/4" passes, "ab123" fails because lower case is
            // not in the set, and a 36-character reference fails on length.
            if (string.IsNullOrEmpty(objectToValidate.Reference) || RegexLibrary.TestValid(@"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$", objectToValidate.Reference))
            {
                return true;
            }

            // The item number is reached through DeclarationItem, so the document needs its parent
            // item set when it fails.
            InvalidMessage = string.Format("Item {0}: Previous Document [40] Reference may only contain up to 20 alpha-numeric characters.", objectToValidate.DeclarationItem.ItemNumber);
            return false;
        }
    }
}
