/*
 * Checks at header level that the declaration owning the header has a declarant traders identity.
 * A null or empty value fails with the resource message at Alert severity, while the arrival-level
 * rule of the same name reports Error.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class DeclarantTradersIdentityMandatoryRule : NctsDeclarationHeaderValidationRuleBase
    {
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Alert; }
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
                return "DeclarantTradersIdentityMandatoryRule";
            }
        }

        public DeclarantTradersIdentityMandatoryRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // Reads the identity from the header's parent declaration, so both recordToValidate
            // and its NctsDeclaration must be non-null or this access throws
            // NullReferenceException.
            if (!string.IsNullOrEmpty(recordToValidate.NctsDeclaration.DeclarantTradersIdentity))
            {
                return true;
            }

            InvalidMessage = Properties.Resources.DeclarantTradersIdentityMandatoryRuleMessage;
            return false;
        }
    }
}
