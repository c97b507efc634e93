/*
 * Checks the excise warehouse identity held in PremisesParty.TradersIdentityNumber. An identity
 * that starts with 'Y' must be exactly 16 characters long and end in two capital letters. A
 * missing party, a blank identity, or one that does not start with 'Y' passes.
 */
using System;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box49ExciseWarehouseReferenceIsInvalid : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get { return new string[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.SFD }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ExciseWarehouseReferenceLength"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.PremisesParty) ||
                string.IsNullOrEmpty(objectToValidate.PremisesParty.TradersIdentityNumber))
            {
                return true;
            }

            // StartsWith with a string argument is case-sensitive, so an identity beginning with a
            // lowercase 'y' passes here.
            if(!objectToValidate.PremisesParty.TradersIdentityNumber.StartsWith("Y"))
            {
                return true;
            }

            // The message is set before both remaining checks, so a failure of either one reports
            // it.
            InvalidMessage = "Excise Warehouse Identity [49] must be 16 characters in total (Code + 13 character ID + Country Code).";

            // The length test runs first, which also keeps the Substring call below within bounds.
            if(objectToValidate.PremisesParty.TradersIdentityNumber.Length != 16)
            {
                return false;
            }

            // Starting at index 14 with length 2 takes the last two characters of a 16-character
            // identity. A value ending in 'GB' passes, while one ending in 'G1' or 'gb' fails.
            const int countryCodePositionStart = 14;

            string countryCode =
                objectToValidate.PremisesParty.TradersIdentityNumber.Substring(countryCodePositionStart, 2);

            return RegexLibrary.TestValid("^[A-Z]{2}$", countryCode);
        }
    }
}
