/*
 * Flags a text property that has been filled in while another text property it depends on is still
 * empty. Both properties are read from any object by reflection, using public instance property
 * names given at construction. The message names the other field by its display name rather than
 * its property name. For example, the other field "" with this field "ABC" fails, while both empty
 * or both filled pass.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class CanOnlyBePopulatedWhenOtherFieldCompletedRule : ValidatableRuleBase<object>
    {
        private readonly string m_PropertyIsDependantUpon;
        private readonly string m_DependantUponPropertyDisplayName;

        /// <summary>
        /// The name of the second property this rule reads, alongside the one it validates.
        /// </summary>
        public string DependantUpon { get { return m_PropertyIsDependantUpon; } }

        public CanOnlyBePopulatedWhenOtherFieldCompletedRule( string propertyToValidate,
                                                              string propertyIsDependantUpon,
                                                              string dependantUponPropertyDisplayName )
            : base( propertyToValidate )
        {
            m_PropertyIsDependantUpon = propertyIsDependantUpon;
            m_DependantUponPropertyDisplayName = dependantUponPropertyDisplayName;
        }

        public override IEnumerable<IBrokenRule> DoValidation( object objectToValidate )
        {
            if( objectToValidate == null ) yield break;

            // A value that is not a string comes back as null here, so it counts as empty.
            var dependantUponValue = objectToValidate.GetType().GetProperty( m_PropertyIsDependantUpon, BindingFlags.Instance | BindingFlags.Public ).GetValue( objectToValidate, null ) as string;
            var mainValue = objectToValidate.GetType().GetProperty( PropertiesValidated[ 0 ], BindingFlags.Instance | BindingFlags.Public ).GetValue( objectToValidate, null ) as string;

            // Only one case fails: the other field is empty and this field is not.
            if( string.IsNullOrEmpty( dependantUponValue ) && !string.IsNullOrEmpty( mainValue ) )
            {
                yield return MakeResult( string.Format( Resources.CanOnlyBePopulatedWhenOtherFieldCompletedRuleMessage, m_DependantUponPropertyDisplayName ) );
            }
        }
    }
}
