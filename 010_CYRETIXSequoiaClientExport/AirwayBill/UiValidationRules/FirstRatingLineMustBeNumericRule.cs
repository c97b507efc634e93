/*
 * Flags a rating line whose Pieces text contains any non-digit character, but only when that line
 * is the first entry in the header model's rating lines. Null lines, empty Pieces and any later
 * line yield nothing, and the rule is bound to the Pieces member so that its message attaches to
 * that field.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;


namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class FirstRatingLineMustBeNumericRule : ValidatableRuleBase<RatingLineModel>
    {
        private readonly AwbHeaderModel m_HeaderModel;

        public FirstRatingLineMustBeNumericRule(AwbHeaderModel headerModel) : base(Utilities.GetMemberName<RatingLineModel>(x => x.Pieces))
        {
            m_HeaderModel = headerModel;
        }

        public override IEnumerable<IBrokenRule> DoValidation(RatingLineModel objectToValidate)
        {
            if (objectToValidate == null)
            {
                yield break;
            }

            if (string.IsNullOrEmpty(objectToValidate.Pieces))
            {
                yield break;
            }

            // IndexOf gives -1 for a line that is not in the list, so such a line is skipped just
            // like any line after the first.
            if (m_HeaderModel.RatingDetail.RatingLines.IndexOf(objectToValidate) != 0)
            {
                yield break;
            }
            
            if (objectToValidate.Pieces.Any(x => !char.IsDigit(x)))
            {
                yield return MakeResult(Resources.FirstRatingLineMustBeNumericRuleMessage);
            }
        }
    }
}
