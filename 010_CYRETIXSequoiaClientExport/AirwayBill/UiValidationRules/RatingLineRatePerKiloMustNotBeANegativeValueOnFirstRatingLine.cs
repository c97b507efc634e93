/*
 * Reports an error when the first rating line on the airway bill header has a negative rate per
 * kilo. Line position is found by searching the header model's RatingDetail.RatingLines
 * collection, which the rule holds from construction.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class RatingLineRatePerKiloMustNotBeANegativeValueOnFirstRatingLine
        : ValidatableRuleBase<RatingLineModel>
    {
        /// <summary>
        /// Supplies the rating-line list that decides whether the validated line is the first one.
        /// </summary>
        private readonly AwbHeaderModel m_HeaderModel;

        public RatingLineRatePerKiloMustNotBeANegativeValueOnFirstRatingLine(AwbHeaderModel headerModel)
            : base(Utilities.GetMemberName<RatingLineModel>(x => x.RatePerKilo))
        {
            m_HeaderModel = headerModel;
        }

        public override System.Collections.Generic.IEnumerable<IBrokenRule> DoValidation(RatingLineModel objectToValidate)
        {
            if (objectToValidate == null)
                yield break;

            // IndexOf returns -1 for a line that is not in the list, so such a line is skipped
            // just like the second and later lines.
            if (m_HeaderModel.RatingDetail.RatingLines.IndexOf(objectToValidate) != 0)
                yield break;

            // An empty rate, or a rate of zero, passes. A rate of -1.50 on the first line fails.
            if (objectToValidate.RatePerKilo.HasValue && objectToValidate.RatePerKilo.Value < 0.00M)
            {
                yield return MakeResult(Resources.RatingLineRatePerKiloMustNotBeANegativeValueOnFirstRatingLineMessage,
                    ValidationSeverity.Error);
            }
        }
    }
}
