/*
 * For FSD, SFD, ELP and ESP, fails any item that has one or more tax lines.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box47NoTaxLines : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
						   {
							   DeclarationTypeConstants.FSD,DeclarationTypeConstants.SFD,//Frontier Simplified Declaration
							   DeclarationTypeConstants.ELP,DeclarationTypeConstants.ESP
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "NoTaxLines"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // An empty Taxlines collection passes, and a single line is enough to fail.
            if (objectToValidate.Taxlines.Count == 0)
                return true;
            // The message is assigned only on the failing path.
            InvalidMessage = string.Format("Item {0}: Tax Lines [47] must not be completed for this item.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
