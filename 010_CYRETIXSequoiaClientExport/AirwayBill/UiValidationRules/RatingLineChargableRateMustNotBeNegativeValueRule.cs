/*
 * Rejects a negative chargeable weight on any rating line. A missing weight or a zero weight
 * passes, while -0.5 yields one broken rule attached to the ChargableWeight property.
 */
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class RatingLineChargableRateMustNotBeNegativeValueRule : ValidatableRuleBase<RatingLineModel>
    {
        public RatingLineChargableRateMustNotBeNegativeValueRule()
            : base( Utilities.GetMemberName<RatingLineModel>( x => x.ChargableWeight ) )
        {
        }

        public override IEnumerable<IBrokenRule> DoValidation( RatingLineModel objectToValidate )
        {
            if( objectToValidate == null ) yield break;

            if( objectToValidate.ChargableWeight.HasValue && objectToValidate.ChargableWeight.Value < 0.0M )
            {
                yield return MakeResult( Resources.RatingLineChargableRateMustNotBeNegativeValueRuleMessage );
            }
        }
    }
}
