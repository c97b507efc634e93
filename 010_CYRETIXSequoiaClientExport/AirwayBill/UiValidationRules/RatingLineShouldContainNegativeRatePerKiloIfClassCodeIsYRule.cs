/*
 * Requires a negative rate per kilo on any rating line whose weight class code starts with "Y",
 * and reports an error otherwise. Lines with no class code, another class code, or no rate are not
 * checked.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class RatingLineShouldContainNegativeRatePerKiloIfClassCodeIsYRule
        : ValidatableRuleBase<RatingLineModel>
    {
        public RatingLineShouldContainNegativeRatePerKiloIfClassCodeIsYRule()
            : base(Utilities.GetMemberName<RatingLineModel>(x => x.RatePerKilo))
        {
        }

        public override System.Collections.Generic.IEnumerable<IBrokenRule> DoValidation(RatingLineModel objectToValidate)
        {
            if (objectToValidate == null)
                yield break;

            // An empty class code ends validation before StartsWith is reached.
            if (string.IsNullOrEmpty(objectToValidate.WeightClassCode))
                yield break;

            // The comparison ignores case, so "y" and "YB" both qualify, while "XY" does not
            // because only the first character is tested.
            if (objectToValidate.WeightClassCode.StartsWith("Y",
                                                            StringComparison.InvariantCultureIgnoreCase) == false)
                yield break;

            // An unentered rate is allowed even for a Y class code.
            if (objectToValidate.RatePerKilo.HasValue == false)
                yield break;

            // For class code "YB", a rate of 5.00 or 0.00 raises the error, and -5.00 passes.
            if (objectToValidate.RatePerKilo >= 0.00M)
            {
                yield return MakeResult(Resources.RatingLineShouldContainNegativeRatePerKiloIfClassCodeIsYRuleMessage,
                                        ValidationSeverity.Error);
            }
        }
    }
}
