/*
 * Requires a positive quantity on every sensitive goods record regardless of its Code, and fails
 * with the parent item's number otherwise. It is the unconditional form of the code-quantity rule,
 * so a record with no Code still needs a quantity here.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.SensitiveGoodsRecords
{
    public class SensitiveGoodsQuantityRequiredRule : NctsDeclarationItemChildValidationRuleBase<SensitiveGoods>
    {
        public override FailedValidationType FailedValidationType
        {

            get
            {
                return FailedValidationType.Error;
            }

        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get
            {
                return "SensitiveGoodsQuantityRequiredRule";
            }
        }

        public SensitiveGoodsQuantityRequiredRule(NctsDeclarationItem parentItem, SensitiveGoods recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(SensitiveGoods recordToValidate, NctsDeclarationItem parentItem, NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            // The bound is strict: Quantity 0 fails just as a negative value does, while any
            // fraction above zero, such as 0.001, passes.
            if (recordToValidate.Quantity > 0M)
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.SensitiveGoodsQuantityRequiredRuleMessageFormat, parentItem.ItemNumber);
            return false;
        }
    }
}
