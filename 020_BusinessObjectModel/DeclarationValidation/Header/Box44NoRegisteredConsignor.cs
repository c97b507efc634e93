/*
 * For ECR declarations only, rejects a header that carries a registered consignor EORI.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44NoRegisteredConsignor : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ECR }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "RegisteredConsignorNotRequired"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // Null and empty strings both count as not completed and pass; any other value, even
            // whitespace, fails.
            if (string.IsNullOrEmpty(objectToValidate.RegisteredConsignorEori))
                return true;

            InvalidMessage = "Registered Consignor [44] must not be completed.";
            return false;
        }
    }
}
