/*
 * Reports an error on a rating line's Pieces value when the value starts with a letter but is not
 * exactly three letters. The first rating line in the header model's rating detail and empty
 * values are skipped.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class RatingLineMustBeThreeAlphaIfNotNumericRule : ValidatableRuleBase<RatingLineModel>
    {
        private readonly AwbHeaderModel m_HeaderModel;

        public RatingLineMustBeThreeAlphaIfNotNumericRule(AwbHeaderModel headerModel)
            : base(CYRETIX.Common.Utilities.GetMemberName<RatingLineModel>(x => x.Pieces))
        {
            m_HeaderModel = headerModel;
        }

        public override IEnumerable<IBrokenRule> DoValidation(RatingLineModel objectToValidate)
        {
            if (objectToValidate != null)
            {
                var commodityLine = objectToValidate;

                if (string.IsNullOrEmpty(commodityLine.Pieces))
                    yield break;

                // A line not found in the list gets index -1 and is still checked.
                if (m_HeaderModel.RatingDetail.RatingLines.IndexOf(commodityLine) == 0)
                    yield break;

                if (!char.IsLetter(commodityLine.Pieces[0]))
                    yield break;

                // Three letters pass, and so do values starting with a non-letter such as 12,
                // while AB, ABCD or A1C reach the error below.
                if (commodityLine.Pieces.Length == 3 && !commodityLine.Pieces.Any(x => !char.IsLetter(x)))
                    yield break;

                yield return MakeResult(Resources.RatingLineMustBeThreeAlphaIfNotNumericRuleMessage, ValidationSeverity.Error);
            }
        }
    }
}
