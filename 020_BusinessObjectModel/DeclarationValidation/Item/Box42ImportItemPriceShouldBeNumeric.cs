/*
 * For import and simplified frontier types, checks an optional item price. A missing price passes,
 * and a present price must be above zero.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box42ImportItemPriceShouldBeNumeric : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.ISW,DeclarationTypeConstants.IFD,DeclarationTypeConstants.ISD,DeclarationTypeConstants.IFW, //Import
							   DeclarationTypeConstants.SFD, //Simplified Frontier Declaration
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ValidPrice"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Zero counts as a failure, not a pass: 0 fails and 0.01 passes. A null price passes
            // because this rule does not check presence.
            if (!objectToValidate.ItemPrice.HasValue || objectToValidate.ItemPrice.Value > 0)
            {
                return true;
            }

            InvalidMessage = string.Format("Item {0}: Item Price [42] must be numeric and greater than zero.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
