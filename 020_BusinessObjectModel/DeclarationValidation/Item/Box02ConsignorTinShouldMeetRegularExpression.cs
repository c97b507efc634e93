/*
 * Checks the consignor trader identity number (TIN) on each item of the listed declaration types.
 * The TIN must have a fixed shape and must start with the consignor's country code. An item with
 * no consignor passes.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box02ConsignorTinShouldMeetRegularExpression : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFW,
                               DeclarationTypeConstants.ISW,
                               DeclarationTypeConstants.ISD,
                               DeclarationTypeConstants.IFD,
                               DeclarationTypeConstants.SFD
                           };
            }
        }
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "ValidItemConsignorTIN"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // An empty consignor party is not checked at all, so items without a consignor never
            // fail this rule.
            if (objectToValidate.ConsignorParty.IsEmpty())
            {
                return true;
            }
            // The TIN must be two capitals followed by 1 to 15 capitals or digits, which is 3 to
            // 17 characters. Its first two letters must equal the country's ISO code. The regex
            // runs first, so Substring only sees at least 3 characters. For example, GB123456789
            // passes with country GB and fails with IE.
            if(CYRETIX.Sequoia.Common.RegexLibrary.TestValid("^[A-Z][A-Z][A-Z0-9]{1,15}$", objectToValidate.ConsignorParty.TradersIdentityNumber)
                && objectToValidate.ConsignorParty.Country.IsoCode == objectToValidate.ConsignorParty.TradersIdentityNumber.Substring(0, 2))
            {
                return true;
            }
            InvalidMessage = string.Format("Item {0}: Consignor [02] TIN is not recognised.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
