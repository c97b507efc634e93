/*
 * For FSD and the two consolidation types, fails an item when the IsNullOrZero extension returns
 * false for its statistical value.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box46NoStatisticalValue : DeclarationValidationRuleBase<DeclarationItem>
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
            get { return "NoStatisticalValue"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // The message is set before the test so that it is ready when the check below returns
            // false.
            InvalidMessage = string.Format("Item {0}: Statistical Value [46] must not be completed.", objectToValidate.ItemNumber);
            // StatisticalValue is the only field this check reads.
            return objectToValidate.StatisticalValue.IsNullOrZero();
        }
    }
}
