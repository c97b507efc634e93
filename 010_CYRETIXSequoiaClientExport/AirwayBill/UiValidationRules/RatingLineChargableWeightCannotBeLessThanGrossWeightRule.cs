/*
 * Warns when a rating line's chargeable weight is missing or lower than its gross weight. The
 * check applies only once a gross weight of at least 1 has been entered.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class RatingLineChargableWeightCannotBeLessThanGrossWeightRule
        : ValidatableRuleBase<RatingLineModel>
    {
        public RatingLineChargableWeightCannotBeLessThanGrossWeightRule()
            : base(Utilities.GetMemberName<RatingLineModel>(x => x.ChargableWeight))
        {
        }

        public override System.Collections.Generic.IEnumerable<IBrokenRule> DoValidation(RatingLineModel objectToValidate)
        {
            if (objectToValidate == null)
                yield break;

            // A null GrossWeight makes the `< 1` comparison false, so the HasValue test catches
            // it. A gross weight of 0.5 skips the rule entirely.
            if (objectToValidate.GrossWeight < 1 || objectToValidate.GrossWeight.HasValue == false)
                yield break;

            // With a gross weight of 10, a chargeable weight of 8 or an empty one produces a
            // warning, while 10 or 12 passes.
            if (objectToValidate.ChargableWeight.HasValue == false
                || objectToValidate.ChargableWeight < objectToValidate.GrossWeight)
            {
                yield return MakeResult(Resources.RatingLineChargableWeightCannotBeLessThanGrossWeightRuleMessage,
                    ValidationSeverity.Warning);
            }
        }
    }
}
