/*
 * Reports an error on a rating line whose gross weight is below zero. A null model or an empty
 * gross weight is accepted.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class RatingLineGrossWeightMustNotBeNetativeValueRule
        : ValidatableRuleBase<RatingLineModel>
    {
        public RatingLineGrossWeightMustNotBeNetativeValueRule()
            : base(Utilities.GetMemberName<RatingLineModel>(x => x.GrossWeight))
        {
        }

        public override System.Collections.Generic.IEnumerable<IBrokenRule> DoValidation(RatingLineModel objectToValidate)
        {
            if (objectToValidate == null)
                yield break;

            // Zero passes, and so does any positive value. Only a value such as -0.01 falls
            // through to the error below.
            if (objectToValidate.GrossWeight.HasValue == false
                || objectToValidate.GrossWeight.Value >= 0.00M)
                yield break;

            yield return MakeResult(Resources.RatingLineGrossWeightMustNotBeNetativeValueRuleMessage,
                                    ValidationSeverity.Error);
        }
    }
}
