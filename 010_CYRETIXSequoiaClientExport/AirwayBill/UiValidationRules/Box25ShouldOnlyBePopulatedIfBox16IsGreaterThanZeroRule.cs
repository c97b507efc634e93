/*
 * Stops the charges property named at construction from holding a value unless the header's value
 * for carriage is above zero. The property is read by reflection as a nullable decimal. For
 * example, carriage 100 passes whatever is entered, while carriage null or 0 with the property set
 * to 12.5 yields one broken rule.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class Box25ShouldOnlyBePopulatedIfBox16IsGreaterThanZeroRule : ValidatableRuleBase<ChargesModel>
    {
        /// <summary>
        /// Shared header whose routing information supplies the value for carriage that decides
        /// whether the rule applies.
        /// </summary>
        private readonly AwbHeaderModel  m_HeaderModel;

        public Box25ShouldOnlyBePopulatedIfBox16IsGreaterThanZeroRule( string propertyName, AwbHeaderModel headerModel )
           : base( propertyName )
        {
            m_HeaderModel = headerModel;
        }

        public override IEnumerable<IBrokenRule> DoValidation( ChargesModel objectToValidate )
        {
            if( objectToValidate == null ) yield break;
            if( m_HeaderModel.RoutingInformation.ValueForCarriage.HasValue && m_HeaderModel.RoutingInformation.ValueForCarriage>0 ) yield break;

            // Any value that does not convert to decimal? comes back as null and so passes.
            var value = objectToValidate.GetType()
                .GetProperty( PropertiesValidated[ 0 ], BindingFlags.Public | BindingFlags.Instance )
                .GetValue( objectToValidate, null ) as decimal?;

            if( value == null ) yield break;

            yield return MakeResult( Resources.Box25ShouldOnlyBePopulatedIfBox16IsGreaterThanZeroRuleMessage );
        }
    }
}
