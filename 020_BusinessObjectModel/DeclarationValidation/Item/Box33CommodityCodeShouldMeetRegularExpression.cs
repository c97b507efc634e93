/*
 * Checks the format of the item's commodity code. A null or empty code passes here, and a code in
 * any other format is reported as an error naming the item.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box33CommodityCodeShouldMeetRegularExpression : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
						   {
							   DeclarationTypeConstants.IFD,DeclarationTypeConstants.IFW,DeclarationTypeConstants.ISD,DeclarationTypeConstants.ISW,DeclarationTypeConstants.SFD, //Import
							   DeclarationTypeConstants.EFD,DeclarationTypeConstants.ESP, //Export
							   DeclarationTypeConstants.ELP,DeclarationTypeConstants.ESD, //Export
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "CommodityCodeRegularExpression"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // The pattern accepts exactly 8 digits, exactly 10 digits, or the literal DEL. For
            // example, 12345678 passes, while 123456789 (9 digits) and "1234 5678" fail. A null or
            // empty code short-circuits before the regex is tried.
            if (string.IsNullOrEmpty(objectToValidate.TaricCommodityCode) || RegexLibrary.TestValid(@"^[0-9]{8}$|^[0-9]{10}$|^DEL$", objectToValidate.TaricCommodityCode))
            {
                return true;
            }

            InvalidMessage = string.Format("Item {0}: Commodity Code [33] is not recognised.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
