/*
 * For the two declaration types listed, forbids a goods description on an item. Any non-empty
 * description fails, and a null or empty one passes.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box31GoodsDescriptionNotAllowed : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext { get { return new string[] { DeclarationTypeConstants.FSD, DeclarationTypeConstants.ESD }; } }
        public override FailedValidationType RuleType { get { return FailedValidationType.Exception; } }
        public override string RuleName { get { return "Box31GoodsDescriptionNotAllowed"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            if (string.IsNullOrEmpty(objectToValidate.GoodsDescription)) return true;
	        
            // Unlike most sibling item rules, this message carries no item number.
            InvalidMessage = "Goods Description [31] must not be completed.";
            return false;
        }
    }
}
