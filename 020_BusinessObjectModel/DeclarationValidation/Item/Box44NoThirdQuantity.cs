/*
 * For SFD, FSD and the two consolidation types, fails an item when the IsNullOrZero extension
 * returns false for its third quantity.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box44NoThirdQuantity : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                // Unlike the net mass, supplementary units and statistical value no-value rules,
                // this list includes SFD.
                return new[]
						   {
							   DeclarationTypeConstants.SFD,//Frontier Simplified Declaration
							   DeclarationTypeConstants.ICR, DeclarationTypeConstants.ECR, DeclarationTypeConstants.FSD //Consolidation
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "NoThirdQuantity"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // The message is written up front so that it is set whenever the return is false.
            InvalidMessage = string.Format("Item {0}: Third Quantity [44] must not be completed.", objectToValidate.ItemNumber);
            // Returns the extension's result on ThirdQuantity directly.
            return objectToValidate.ThirdQuantity.IsNullOrZero();
        }
    }
}
