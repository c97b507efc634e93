/*
 * Checks one declaration item. An item with no sensitive goods records passes. An item with at
 * least one record must carry a non-empty CommodityCode, or the rule fails as an Error and formats
 * its message with the item number. The constructor only forwards the item and helper to the base
 * class, and DoValidation ignores both the parent header and the helper.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel
{
    public class CommodityCodeRequiredRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "CommodityCodeRequiredRule";
            }
        }

        public CommodityCodeRequiredRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            // An empty SensitiveGoodses collection makes the commodity code optional, so an item
            // with zero records passes whatever CommodityCode holds.
            if (recordToValidate.SensitiveGoodses.Count ==0)
            {
                return true;
            }

            if (!string.IsNullOrEmpty(recordToValidate.CommodityCode))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.CommodityCodeRequiredRuleMessageFormat, recordToValidate.ItemNumber);
            return false;
        }
    }
}
