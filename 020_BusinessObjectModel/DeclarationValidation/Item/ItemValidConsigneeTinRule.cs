/*
 * Checks the TIN of a filled item consignee. The TIN must be two upper-case letters followed by 1
 * to 15 letters or digits, and its first two letters must equal the consignee country's ISO code.
 */
using System;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box08ConsigneeTINShouldMeetRegularExpression : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext { get { return new string[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFD, DeclarationTypeConstants.SFD }; } }
        public override FailedValidationType RuleType { get { return FailedValidationType.Exception; } }
        public override string RuleName { get { return "ValidItemConsigneeTIN"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // An empty consignee passes before the TIN or country is read.
            if (objectToValidate.ConsigneeParty.IsEmpty()) return true;

            // Substring(0, 2) runs only after the pattern has matched, so the TIN has at least
            // three characters. Example: "GB123456789" with country GB passes, and the same TIN
            // with country FR fails.
            if (RegexLibrary.TestValid("^[A-Z][A-Z][A-Z0-9]{1,15}$", objectToValidate.ConsigneeParty.TradersIdentityNumber)
                && objectToValidate.ConsigneeParty.Country.IsoCode == objectToValidate.ConsigneeParty.TradersIdentityNumber.Substring(0, 2))
            {
                return true;
            }

            InvalidMessage = String.Format("Item {0}: Consignee [08] TIN is not recognised.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
