/*
 * Warns on Edit and Commit when a worksheet row's AiStatementCode2 is filled in but matches no AI
 * statement code lookup record. It uses the same lookup type and query shape that
 * WorksheetRowAiStatementCode1ValidationRule uses for the first code.
 */
#region

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Query;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// 11.6.12 WorksheetRowAiStatementCode2ValidationRule
    /// </summary>
    public class WorksheetRowAiStatementCode2ValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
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
            get
            {
                return ValidationLevel.Warn;
            }
        }

        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowAiStatementCode2ValidationRuleErrorMessage; }
        }

        public WorksheetRowAiStatementCode2ValidationRule(ISequoiaEntityLookupService lookupService) 
        {
            m_LookupService = lookupService;
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // Stays false for a null or empty second code, so the row passes without a lookup
            // call.
            var invalidCodeFound = false;

            if (!string.IsNullOrEmpty(objectToValidate.AiStatementCode2))
            {
                // Trimming happens after the emptiness test, so a code of only spaces becomes an
                // empty Code filter that is still queried. A quote in a code such as B'2 is
                // doubled to B''2 inside the literal.
                var query = new SequoiaQuery(string.Format(@"([Code] = '{0}')", objectToValidate.AiStatementCode2.Trim().Replace("'", "''")));
                var matches = m_LookupService.Lookup(typeof(IAiStatementCodeLookup), query);
                // Any() != true treats an empty result as an invalid code; one or more matching
                // records, including duplicates, count as valid.
                invalidCodeFound = matches.Any() != true;
            }

            return !invalidCodeFound;
        }
    }
}
