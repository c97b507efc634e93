/*
 * Warns when a row's AiStatementCode4 is filled in but no IAiStatementCodeLookup entity has that
 * Code, based on a query through the lookup service passed to the constructor. The rule runs on
 * Edit and Commit at Warn level. An empty or null code passes without any lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
  
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowAiStatementCode4ValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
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
            get { return ValidationLevel.Warn; }
        }

        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowAiStatementCode4ValidationRuleErrorMessage; }
        }

        public WorksheetRowAiStatementCode4ValidationRule(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            if (!string.IsNullOrEmpty(objectToValidate.AiStatementCode4))
            {
                // The value is trimmed and its single quotes are doubled so it stays one literal
                // in the filter. For example, "X'2 " becomes "([Code] = 'X''2')". A value made
                // only of spaces gets past the emptiness check and is looked up as an empty code.
                ISequoiaQuery query = new SequoiaQuery(string.Format("([Code] = '{0}')", objectToValidate.AiStatementCode4.Trim().Replace("'", "''")));
                IEnumerable<ISequoiaEntity> list = m_LookupService.Lookup(typeof(IAiStatementCodeLookup), query);
                // Any stops at the first matching entity, so one or more matches count as valid.
                return list.Any();  
            }

            return true; // No need to validate if nothing is entered
        }
    }
}
