/*
 * Reports a broken rule when the named decimal property, read by reflection, holds exactly zero,
 * while an empty value is allowed.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class NullableDecimalValueCannotBeZeroIfEnteredRule : ValidatableRuleBase<object>
    {
        public NullableDecimalValueCannotBeZeroIfEnteredRule(string propertyName) : base(propertyName)
        {}

        public override IEnumerable<IBrokenRule> DoValidation(object objectToValidate)
        {
            if (objectToValidate == null)
            {
                yield break;
            }
            
            var prop = objectToValidate.GetType().GetProperty(this.PropertiesValidated[0], BindingFlags.Instance | BindingFlags.Public);

            // The as cast yields null for an empty or non-decimal value, and null == 0 is false,
            // so only an entered 0 or 0.00 fails.
            var value = prop.GetValue(objectToValidate, null) as decimal?;

            if (value == 0)
            {
                yield return MakeResult(Resources.NullableDecimalValueCannotBeZeroIfEnteredRuleMessage);
            }
        }
    }
}
