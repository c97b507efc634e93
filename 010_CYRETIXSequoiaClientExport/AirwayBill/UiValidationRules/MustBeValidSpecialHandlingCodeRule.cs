/*
 * Warns when a special handling code on a SpecialHandlingCodesModel is not recognised. The code is
 * read by reflection from the property named first in PropertiesValidated. Codes shorter than
 * three characters are rejected without a lookup, and longer ones are checked against the special
 * handling code lookup service given to the constructor.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class MustBeValidSpecialHandlingCodeRule : ValidatableRuleBase<SpecialHandlingCodesModel>
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

        public MustBeValidSpecialHandlingCodeRule(string propertyValidated, ISequoiaEntityLookupService lookupService)
            : base(propertyValidated)
        {
            m_LookupService = lookupService;
        }

        public override IEnumerable<IBrokenRule> DoValidation(SpecialHandlingCodesModel objectToValidate)
        {
            if (objectToValidate != null)
            {
                // Reads the validated property by name; a value that is not a string casts to
                // null, and null or empty codes yield no result.
                var propertyInfo = objectToValidate.GetType().GetProperty(PropertiesValidated[0], BindingFlags.Instance | BindingFlags.Public);
                var code = propertyInfo.GetValue(objectToValidate, null) as string;

                if (!string.IsNullOrEmpty(code))
                {
                    if (code.Length < 3)
                    {
                        yield return MakeResult(string.Format(Resources.MustBeValidSpecialHandlingCodeRuleMessage, code), ValidationSeverity.Warning);
                        yield break;
                    }

                    // Single quotes are doubled so the code stays inside the quoted filter
                    // literal, e.g. A'B is sent as A''B.
                    var specialHandlingCode = m_LookupService.GetSingleLookup<IIataSpecialHandlingCodeLookup>("Code = '{0}'", code.Replace("'", "''"));

                    if (specialHandlingCode == null)
                        yield return MakeResult(string.Format(Resources.MustBeValidSpecialHandlingCodeRuleMessage, code), ValidationSeverity.Warning);
                }
            }
        }
    }
}
