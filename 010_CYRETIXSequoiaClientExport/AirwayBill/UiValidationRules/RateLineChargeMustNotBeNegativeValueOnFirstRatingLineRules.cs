using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class RateLineChargeMustNotBeNegativeValueOnFirstRatingLineRules : ValidatableRuleBase<RatingLineModel>
    {
        /// <summary>
        /// Header whose rating lines give the position of the line being checked.
        /// </summary>
        private readonly AwbHeaderModel m_HeaderModel;

        public RateLineChargeMustNotBeNegativeValueOnFirstRatingLineRules( AwbHeaderModel headerModel )
            : base( Utilities.GetMemberName<RatingLineModel>( x => x.Charge ) )
        {
            m_HeaderModel = headerModel;
        }

        public override IEnumerable<IBrokenRule> DoValidation( RatingLineModel objectToValidate )
        {
            if( objectToValidate == null ) yield break;
            // A line not in the list gives -1 from IndexOf and is skipped like any later line.
            if( 0 != m_HeaderModel.RatingDetail.RatingLines.IndexOf( objectToValidate ) ) yield break;

            if( objectToValidate.Charge.HasValue && objectToValidate.Charge.Value < 0.0M )
            {
                yield return MakeResult( Resources.RateLineChargeMustNotBeNegativeValueOnFirstRatingLineRulesMessage );
            }
        }
    }
}
