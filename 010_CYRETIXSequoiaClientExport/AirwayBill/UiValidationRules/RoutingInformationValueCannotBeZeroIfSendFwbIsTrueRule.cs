/*
 * Applies the same zero check to a named property of a routing information model, read by
 * reflection, but only while the header model's SendFwbMessage flag is set. The flag is read on
 * each validation call rather than at construction, so toggling it changes the outcome the next
 * time the rule runs.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", Justification = "documentModel")]
    public class RoutingInformationValueCannotBeZeroIfSendFwbIsTrueRule : ValidatableRuleBase<RoutingInformationModel>
    {
        private readonly AwbHeaderModel m_HeaderModel;

        public RoutingInformationValueCannotBeZeroIfSendFwbIsTrueRule(string propertyName, AwbHeaderModel headerModel) : base(propertyName)
        {
            m_HeaderModel = headerModel;
        }

        public override IEnumerable<IBrokenRule> DoValidation(RoutingInformationModel objectToValidate)
        {
            // With the flag off, zeros are accepted and the property is never read.
            if (objectToValidate == null || !m_HeaderModel.SendFwbMessage)
            {
                yield break;
            }

            var prop = objectToValidate.GetType().GetProperty(this.PropertiesValidated[0], BindingFlags.Instance | BindingFlags.Public);

            // A null or non-decimal value becomes null and passes, while a stored 0 or 0.0 equals
            // zero and produces the message.
            var value = prop.GetValue(objectToValidate, null) as decimal?;

            if (value == 0)
            {
                yield return MakeResult(Resources.RoutingInformationValueCannotBeZeroIfSendFwbIsTrueRuleMessage);
            }
        }
    }
}
