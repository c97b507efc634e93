/*
 * For ISW and IFW declarations, requires a border transport mode (Box 25) whenever air transport
 * costs (Box 62) are entered on the header's value build-up.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box25IswIfwTransportModeIsMandatory : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "ValidIswIfwTransportMode"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Transport Mode at Border [25] must be completed when Air Transport Costs [62] is entered.";

            // Passes if a border transport mode is set or if air transport costs are null or zero;
            // e.g. costs of 0 with no mode passes, while costs of 15 with no mode fails.
            return !objectToValidate.BorderTransportMode.IsBusinessObjectNull() || objectToValidate.ValueBuildup.AirTransportCosts.IsNullOrZero();
        }
    }
}
