/*
 * Checks that an item's optional third quantity lies between 0 and just under 1e11, and that
 * GetPrecision reports at most 3 for it. An absent quantity passes.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box44ThirdQuantityShouldBeNumeric : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.ESD,
                               DeclarationTypeConstants.ELP,
                               DeclarationTypeConstants.EFD,
                               DeclarationTypeConstants.ESP
                           };
            }
        }
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "ThirdQuantity"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            if (!objectToValidate.ThirdQuantity.HasValue)
            {
                return true;
            }
            // The message is set before both checks so that either failing return carries it.
            InvalidMessage = string.Format("Item {0}: Third Quantity [44] value is not in a valid format.", objectToValidate.ItemNumber);
            // The bounds are inclusive: 0 passes, -1 fails, and 100000000000 fails because it
            // exceeds 9.9999999999999e10.
            if (objectToValidate.ThirdQuantity.Value < 0d
                || objectToValidate.ThirdQuantity.Value > 9.9999999999999e+10)
            {
                return false;
            }
            // A value inside the range still fails when GetPrecision returns more than 3.
            if (objectToValidate.ThirdQuantity.Value.GetPrecision() > 3)
            {
                return false;
            }
            return true;
        }
    }
}
