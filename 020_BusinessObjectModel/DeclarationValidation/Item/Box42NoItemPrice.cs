/*
 * For FSD and ICR, fails an item when the IsNullOrZero extension returns false for its item price.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box42NoItemPrice : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
						   {
							   DeclarationTypeConstants.FSD,//Frontier Simplified Declaration
							   DeclarationTypeConstants.ICR//Import Consolidation
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "NoItemPrice"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // The message is set ahead of the result so that it is ready when the check fails.
            InvalidMessage = string.Format("Item {0}: Item Price [42] must not be completed.", objectToValidate.ItemNumber);
            // Returns the extension's result on ItemPrice unchanged; no other field is looked at.
            return objectToValidate.ItemPrice.IsNullOrZero();
        }
    }
}
