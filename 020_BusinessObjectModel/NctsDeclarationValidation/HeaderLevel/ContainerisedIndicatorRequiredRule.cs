/*
 * Fails with an Alert when the header's nullable containerised indicator has no value; either true
 * or false counts as an answer.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class ContainerisedIndicatorRequiredRule : NctsDeclarationHeaderValidationRuleBase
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
                return "ContainerisedIndicatorRequiredRule";
            }
        }

        public ContainerisedIndicatorRequiredRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // HasValue is the only test, so false passes just as true does, and only null reaches
            // the message below. A pass leaves the message unchanged.
            if (recordToValidate.IsContainerised.HasValue) 
            {
                return true;
            }

            InvalidMessage = Properties.Resources.ContainerisedIndicatorRequiredRuleMessage;
            return false;
        }
    }
}
