/*
 * For FSD and the two consolidation types, fails an item when the IsNullOrZero extension returns
 * false for its net mass.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box38NoNetMass : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
						   {
							   DeclarationTypeConstants.FSD,//Frontier Simplified Declaration
							   DeclarationTypeConstants.ICR, DeclarationTypeConstants.ECR //Consolidation
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "NoNetMass"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // The message is set ahead of the result so that it is ready if the check fails.
            InvalidMessage = string.Format("Item {0}: Net Mass [38] must not be completed.", objectToValidate.ItemNumber);
            // The result comes straight from the IsNullOrZero extension on NetMass. This method
            // adds no other condition.
            return objectToValidate.NetMass.IsNullOrZero();
        }
    }
}
