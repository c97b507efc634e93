/*
 * Requires a declaration place, reporting an Error when the header's place text is null or empty.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class DeclarationPlaceRequiredRule : NctsDeclarationHeaderValidationRuleBase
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
                return "DeclarationPlaceRequiredRule";
            }
        }

        public DeclarationPlaceRequiredRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // Only null and "" fail. A value made only of spaces is not empty to
            // string.IsNullOrEmpty, so it passes.
            if (!string.IsNullOrEmpty(recordToValidate.DeclarationPlace))
            {
                return true;
            }

            InvalidMessage = Properties.Resources.DeclarationPlaceRequiredRuleMessage;
            return false;
        }
    }
}
