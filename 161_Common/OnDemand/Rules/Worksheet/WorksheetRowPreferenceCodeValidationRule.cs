/*
 * Checks that a worksheet row's preference code, when set, exists in the preference code lookup,
 * and warns when it does not. The lookup service passed to the constructor is queried in
 * DoValidation with an escaped filter on [Code], and any returned entity makes the row pass.
 */
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowPreferenceCodeValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            // A failed check is reported at the Warn level.
            get { return ValidationLevel.Warn; }
        }

        public override string ErrorMessage
        {
            // The message text is read from the project's Resources class under a key specific to
            // this rule.
            get { return Resources.WorksheetRowPreferenceCodeValidationRuleErrorMessage; }
        }

        public WorksheetRowPreferenceCodeValidationRule(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // A null or empty preference code passes and causes no lookup call.
            if (!string.IsNullOrEmpty(objectToValidate.PreferenceCode))
            {
                // The value is used as typed, apart from doubling single quotes, so letter case is
                // passed to the lookup unchanged.
                ISequoiaQuery sequoiaQuery = new SequoiaQuery(string.Format("([Code] = '{0}')",
                    objectToValidate.PreferenceCode.Replace("'", "''")));
                // Any match in the preference code lookup makes the row valid.
                return
                    Enumerable.Any<ISequoiaEntity>(m_LookupService.Lookup(typeof (IPreferenceCodeLookup),
                        sequoiaQuery));
            }
            return true;
        }
    }
}
