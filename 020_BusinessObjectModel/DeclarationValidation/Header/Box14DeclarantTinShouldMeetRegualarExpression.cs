/*
 * Checks the declarant's trader identity number against a fixed format and against the declarant's
 * own country, for eleven declaration types. A missing declarant or a blank number passes, so this
 * rule only judges a number that is actually entered.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box14DeclarantTinShouldMeetRegularExpression : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW, 
                                                                          DeclarationTypeConstants.SFD, DeclarationTypeConstants.ICR, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD,
                                                                          DeclarationTypeConstants.ECR, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP };}
        }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "ValidDeclarantTIN"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Declarant [14] TIN  is not recognised.";

            if (objectToValidate.DeclarantParty.IsEmpty() || string.IsNullOrEmpty(objectToValidate.DeclarantParty.TradersIdentityNumber))
                return true;

            // The pattern needs two capital letters followed by one to fifteen capitals or digits,
            // so 3 to 17 characters in all; the first two characters must also equal the declarant
            // country's ISO code, e.g. a number starting GB matches only when that country code is
            // GB.
            return RegexLibrary.TestValid("^[A-Z][A-Z][A-Z0-9]{1,15}$", objectToValidate.DeclarantParty.TradersIdentityNumber) &&
                   objectToValidate.DeclarantParty.Country.IsoCode == objectToValidate.DeclarantParty.TradersIdentityNumber.Substring(0, 2);
        }
    }
}
