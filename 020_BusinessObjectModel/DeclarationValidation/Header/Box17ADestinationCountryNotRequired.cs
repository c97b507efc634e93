/*
 * For ECR declarations only, rejects a header that carries a destination country (Box 17a).
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box17ADestinationCountryNotRequired : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ECR }; }}

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "DestinationCountryNotRequired"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // An absent destination country passes; InvalidMessage is assigned only on the failing
            // path below, so a passing call leaves it as it was.
            if (objectToValidate.DestinationCountry.IsBusinessObjectNull())
                return true;

            InvalidMessage = "Destination Country [17a] is not required for this Declaration Type [01].";
            return false;
        }
    }
}
