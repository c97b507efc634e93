/*
 * Requires a declaration date, reporting an Error when the header's nullable date has no value.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class DeclarationDateRequiredRule : NctsDeclarationHeaderValidationRuleBase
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
                return "DeclarationDateRequiredRule";
            }
        }

        public DeclarationDateRequiredRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // Any date value passes, with no range check and no comparison against other dates.
            // The message is written only on failure, so after a pass it keeps any value set by an
            // earlier failed call on the same instance.
            if (recordToValidate.DeclarationDate.HasValue)
            {
                return true;
            }

            InvalidMessage = Properties.Resources.DeclarationDateRequiredRuleMessage;
            return false; 
        }
    }
}
