/*
 * For ECR, ESD and ESP declarations, rejects a header whose goods-arrival-inland value is set.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class GoodsArrivalInlandShouldNotBePopulated : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ECR, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ESP }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "GoodsArrivalInlandNotRequired"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Goods Arrival Inland may not be required.";

            // The reverse of the ELP rule that requires the value: here any stored value fails and
            // only an unset one passes.
            return !objectToValidate.GoodsArrivalInland.HasValue;
        }
    }
}
