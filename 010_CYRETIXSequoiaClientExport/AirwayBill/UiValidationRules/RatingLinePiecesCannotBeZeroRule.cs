/*
 * Reports an error when a rating line's Pieces text is exactly "0". Unlike most sibling rules, it
 * takes its message from the Infrastructure resources.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class RatingLinePiecesCannotBeZeroRule
        : ValidatableRuleBase<RatingLineModel>
    {
        public RatingLinePiecesCannotBeZeroRule()
            : base(Utilities.GetMemberName<RatingLineModel>(x => x.Pieces))
        {
        }

        public override System.Collections.Generic.IEnumerable<IBrokenRule> DoValidation(RatingLineModel objectToValidate)
        {
            if (objectToValidate == null)
                yield break;

            // Pieces is a string, so a null or empty entry is left alone rather than treated as
            // zero.
            if (string.IsNullOrEmpty(objectToValidate.Pieces))
                yield break;

            // This is an exact string match, so "0" is flagged but "00" or " 0" are not.
            if (objectToValidate.Pieces.Equals("0"))
            {
                yield return MakeResult(Resources.RatingLinePiecesCannotBeZeroRuleMessage, ValidationSeverity.Error);
            }
        }
    }
}
