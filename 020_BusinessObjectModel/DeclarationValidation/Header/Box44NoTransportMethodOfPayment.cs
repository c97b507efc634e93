/*
 * For ESD declarations only, rejects a header that carries a transport method of payment.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44NoTransportMethodOfPayment : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ESD }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "TransportMethodOfPaymentNotRequired"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // An absent method passes through IsBusinessObjectNull; any method that is set fails,
            // whatever its value.
            if (objectToValidate.MethodOfPayment.IsBusinessObjectNull())
                return true;

            InvalidMessage = "Transport Method Of Payment [44] must not be completed.";
            return false;
        }
    }
}
