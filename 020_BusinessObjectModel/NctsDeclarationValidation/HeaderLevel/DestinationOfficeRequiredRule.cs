/*
 * Requires a destination customs office, reporting an Error when the header's destination office
 * reference is the business-object null.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class DestinationOfficeRequiredRule : NctsDeclarationHeaderValidationRuleBase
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
                return "DestinationOfficeRequiredRule";
            }
        }

        public DestinationOfficeRequiredRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // Mirrors the departure office rule: any office that is set passes, and the message is
            // written only on the failure path.
            if (!recordToValidate.DestinationEuCustomsOffice.IsBusinessObjectNull())
            {
                return true;
            }

            InvalidMessage = Properties.Resources.DestinationOfficeRequiredRuleMessage;
            return false;
        }
    }
}
