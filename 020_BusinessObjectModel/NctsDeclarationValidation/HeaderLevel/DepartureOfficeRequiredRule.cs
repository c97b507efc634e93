/*
 * Requires a departure customs office, reporting an Error when the header's departure office
 * reference is the business-object null.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class DepartureOfficeRequiredRule : NctsDeclarationHeaderValidationRuleBase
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
                return "DepartureOfficeRequiredRule";
            }
        }

        public DepartureOfficeRequiredRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // The office is tested with IsBusinessObjectNull rather than a plain null check. Any
            // office that is set passes, and what kind of office it is does not matter here.
            if (!recordToValidate.DepartureEuCustomsOffice.IsBusinessObjectNull())
            {
                return true;
            }

            InvalidMessage = Properties.Resources.DepartureOfficeRequiredRuleMessage;
            return false;
        }
    }
}
