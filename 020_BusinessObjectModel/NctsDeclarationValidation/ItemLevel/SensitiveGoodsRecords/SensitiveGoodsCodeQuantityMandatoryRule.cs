/*
 * Ties a sensitive goods quantity to its code. A record with no Code value passes. A record with a
 * Code must have a Quantity above zero, or it fails with the parent item's number. The record's
 * item is passed to the constructor and used only for the message.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.SensitiveGoodsRecords
{
    public class SensitiveGoodsCodeQuantityMandatoryRule : NctsDeclarationItemChildValidationRuleBase<SensitiveGoods>
    {
        public override FailedValidationType FailedValidationType
        {
            get
            {
                return FailedValidationType.Error;
            }
        }

        public override string InvalidMessage
        {
            get;
            set;
        }

        public override string RuleName
        {
            get
            {
                return "SensitiveGoodsCodeQuantityMandatoryRule";
            }
        }

        public SensitiveGoodsCodeQuantityMandatoryRule(NctsDeclarationItem parentItem, SensitiveGoods recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(SensitiveGoods recordToValidate, NctsDeclarationItem parentItem, NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            if (!recordToValidate.Code.HasValue)
            {
                return true;
            }

            // Example: a Code with Quantity 0 or -1 fails. A Code with Quantity 0.5 passes,
            // because the test is strictly greater than zero.
            if (recordToValidate.Quantity > 0M)
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.SensitiveGoodsCodeQuantityMandatoryRuleMessageFormat, parentItem.ItemNumber);
            return false;
        }
    }
}
