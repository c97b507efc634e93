/*
 * For FSD and the two consolidation types, fails an item when the IsNullOrZero extension returns
 * false for its supplementary units.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box41NoSupplementaryUnits : DeclarationValidationRuleBase<DeclarationItem>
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
            get { return "NoSupplementaryUnits"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // The message is assigned first so that it is ready whenever the return below is
            // false.
            InvalidMessage = string.Format("Item {0}: Supplementary Units [41] must not be populated.", objectToValidate.ItemNumber);
            // No other condition applies: the extension's result on SupplementaryUnits is returned
            // as it is.
            return objectToValidate.SupplementaryUnits.IsNullOrZero();
        }
    }
}
