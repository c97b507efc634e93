/*
 * For FSD declarations only, fails any item that lists one or more previous documents.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box40NoPreviousDocuments : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
						   {
							   DeclarationTypeConstants.FSD//Frontier Simplified Declaration
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "NoPreviousDocuments"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // An empty collection passes, and a single entry is already enough to fail.
            if (objectToValidate.PreviousDocuments.Count == 0)
                return true;
            // Here the message is set only on the failing path, unlike the rules that assign it
            // before testing.
            InvalidMessage = string.Format("Item {0}: Previous Documents [40] must not be completed.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
