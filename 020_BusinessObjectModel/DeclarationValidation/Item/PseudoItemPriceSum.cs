/*
 * Pseudo rule that always passes. It adds up item prices in State.DecimalValues under the key
 * PseudoDeclarationItemPriceSum, which is this rule's RuleName rather than its class name.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class PseudoItemPriceSum : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFD,
                               DeclarationTypeConstants.ISD,
                               DeclarationTypeConstants.ISW,
                               DeclarationTypeConstants.IFW
                           };
            }
        }
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "PseudoDeclarationItemPriceSum"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Null or zero prices are skipped, and a zero would not change the sum anyway.
            if (objectToValidate.ItemPrice.IsNullOrZero())
            {
                return true;
            }
            // Items whose TaricCommodityCode is DEL are excluded from the total.
            if (objectToValidate.TaricCommodityCode == "DEL")
            {
                return true;
            }
            // The first counted price creates the entry and later prices add to it. For example,
            // prices 10.50, none, 4.25 on a DEL item, and 2 give a total of 12.50.
            if (!State.DecimalValues.ContainsKey(RuleName))
            {
                State.DecimalValues.Add(RuleName, objectToValidate.ItemPrice.Value);
            } 
            else
            {
                State.DecimalValues[RuleName] += objectToValidate.ItemPrice.Value;    
            }
            return true;
        }
    }
}
