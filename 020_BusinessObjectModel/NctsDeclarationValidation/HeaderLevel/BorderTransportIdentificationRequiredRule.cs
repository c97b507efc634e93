/*
 * Requires a border transport identity, as an Error, whenever a border transport country has been
 * chosen.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class BorderTransportIdentificationRequiredRule : NctsDeclarationHeaderValidationRuleBase
    {
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Error; }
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
                return "BorderTransportIdentificationRequiredRule";
            }
        }

        public BorderTransportIdentificationRequiredRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // With no country the identity is optional, so the rule passes whatever the identity
            // holds.
            if (recordToValidate.BorderTransportCountry.IsBusinessObjectNull()) return true;

            // A country with a non-empty identity passes; a country with an identity that is null
            // or "" falls through to the failure. The country-and-identification rule checks the
            // same two fields in both directions at Alert level.
            if (!string.IsNullOrEmpty(recordToValidate.BorderTransportIdentity))
            {
                return true;
            }

            InvalidMessage = Properties.Resources.BorderTransportIdentificationRequiredRuleMessage;
            return false;
        }
    }
}
