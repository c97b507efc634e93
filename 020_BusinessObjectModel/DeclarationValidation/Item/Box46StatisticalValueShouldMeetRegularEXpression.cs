/*
 * Checks that an item's optional statistical value lies between 0 and 9.99999999999e9 inclusive,
 * and that GetPrecision reports at most 2 for it, across the listed declaration types.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Validation;

    public class Box46StatisticalValueShouldBeNumeric : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFD,
                               DeclarationTypeConstants.ISD,
                               DeclarationTypeConstants.IFW,
                               DeclarationTypeConstants.ISW,
                               DeclarationTypeConstants.ELP,
                               DeclarationTypeConstants.ESD,
                               DeclarationTypeConstants.EFD,
                               DeclarationTypeConstants.ESP
                           };
            }
        }
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "StatisticalValueValid"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // A missing value passes, so the field stays optional.
            if (!objectToValidate.StatisticalValue.HasValue)
            {
                return true;
            }
            // Set before the range and precision checks so that either failing return reports it.
            InvalidMessage = string.Format("Item {0}: Statistical Value [46] must be greater than or equal to 0 and no more than 2 decimal places.", objectToValidate.ItemNumber);
            // For example, -0.01 fails and 10000000000 fails on the upper bound, while
            // 9999999999.99 sits exactly on the limit and passes.
            if (objectToValidate.StatisticalValue.Value < 0d
                || objectToValidate.StatisticalValue.Value > 9.99999999999e+09)
            {
                return false;
            }
            // A value inside the range still fails when GetPrecision returns more than 2, which
            // the message describes as decimal places.
            if (objectToValidate.StatisticalValue.Value.GetPrecision() > 2)
            {
                return false;
            }
            return true;
        }
    }
}
