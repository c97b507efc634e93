/*
 * Validates a string property as an IATA port code, reading it by reflection from any object by
 * the first validated property name. A null or empty value passes, and any length other than three
 * fails without a lookup. A three-character value fails when the lookup service finds no location
 * whose IataPortCode matches it.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class MustBeValidUnlocationIataPortRule : ValidatableRuleBase<object>
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

        public MustBeValidUnlocationIataPortRule(string propertyName, ISequoiaEntityLookupService lookupService)
            : base(propertyName)
        {            
            m_LookupService = lookupService;
        }

        public override IEnumerable<IBrokenRule> DoValidation(object objectToValidate)
        {
            if (objectToValidate == null)
            {
                yield break;
            }

            var prop = objectToValidate.GetType().GetProperty(this.PropertiesValidated[0], BindingFlags.Instance | BindingFlags.Public);
            var value = prop.GetValue(objectToValidate, null) as string;

            if (string.IsNullOrEmpty(value))
            {
                yield break;
            }

            // check to see the value is valid
            if (value.Length != 3)
            {
                yield return MakeResult(string.Format(Resources.MustBeValidUnlocationIataPortRuleMessage, value));
                // Ending the sequence here gives a single broken rule for a wrong length and skips
                // the service call.
                yield break;
            }

            // Quotes are doubled for the quoted filter literal, so "A'B" is sent as "A''B" and
            // matched as the text A'B.
            var lookupValue = m_LookupService.GetSingleLookup<IUnLocationLookup>("IataPortCode = '{0}'", value.Replace("'", "''"));
            if (lookupValue == null)
            {
                yield return MakeResult(string.Format(Resources.MustBeValidUnlocationIataPortRuleMessage, value));
            }
        }
    }
}
