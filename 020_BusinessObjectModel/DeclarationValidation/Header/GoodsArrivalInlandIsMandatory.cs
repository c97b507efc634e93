/*
 * For ELP declarations only, requires the header's goods-arrival-inland value to be set.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class GoodsArrivalInlandIsMandatory : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ELP }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "GoodsArrivalInlandRequired"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Goods Arrival Inland is required.";

            // Only HasValue is tested, so any stored value passes whatever it holds.
            return objectToValidate.GoodsArrivalInland.HasValue;
        }
    }
}
