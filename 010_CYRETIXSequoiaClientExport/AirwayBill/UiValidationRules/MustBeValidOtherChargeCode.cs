/*
 * Warns when an OtherChargeModel's other-charge code is shorter than two characters, or when the
 * lookup service finds no matching IIataOtherChargeCodeLookup entry. The property to check is read
 * by name through reflection. The lookup service given to the constructor is reused on every
 * validation. A null model or an empty code gives no result.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using IBrokenRule = CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation.IBrokenRule;
using ValidationSeverity = CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation.ValidationSeverity;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class MustBeValidOtherChargeCode : CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation.ValidatableRuleBase<OtherChargeModel>
    {
        /// <summary>
        /// Queried once per validation, and only for codes of two or more characters.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        public MustBeValidOtherChargeCode(string propertyValidated, ISequoiaEntityLookupService lookupService)
            : base(propertyValidated)
        {
            m_LookupService = lookupService;
        }

        public override IEnumerable<IBrokenRule> DoValidation(OtherChargeModel objectToValidate)
        {
            if (objectToValidate == null)
                yield break;

            // Looks up the public instance property on the runtime type that is named by the first
            // PropertiesValidated entry, and reads its value as a string.
            var prop = objectToValidate.GetType().GetProperty(PropertiesValidated[0], BindingFlags.Public | BindingFlags.Instance);
            string otcCode = prop.GetValue(objectToValidate, null) as string;

            if (string.IsNullOrEmpty(otcCode))
                yield break;

            // A one-character code such as "A" is warned about here without calling the lookup
            // service.
            if (otcCode.Length < 2)
            {
                yield return MakeResult(string.Format(Resources.MustBeValidOtherChargeCodeRuleMessage, otcCode), ValidationSeverity.Warning);
                yield break;
            }

            //
            // If the server actually returns something it means that Code exist
            // therefore valid. therefore shouldn't show any warning.
            //
            var lookup = m_LookupService.GetSingleLookup<IIataOtherChargeCodeLookup>("Code = '{0}'", otcCode.Replace("'", "''"));
            // The code's single quotes were doubled before it went into the filter, so they stay
            // inside the quoted literal. A code with no match gets only a warning, never an error.
            if(lookup == null)
                yield return MakeResult(string.Format(Resources.MustBeValidOtherChargeCodeRuleMessage, otcCode), ValidationSeverity.Warning);

        }
    }
}
