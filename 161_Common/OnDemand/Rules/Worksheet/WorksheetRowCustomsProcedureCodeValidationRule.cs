/*
 * Checks that a worksheet row's customs procedure code, when present, exists in the CPC lookup for
 * the direction of its parent worksheet header, and warns when it does not. DoValidation reads the
 * header's WorksheetType to pick an import or export flag, then combines that flag with the
 * escaped code in one query to the lookup service.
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
    public class WorksheetRowCustomsProcedureCodeValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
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
            get { return Resources.WorksheetRowCustomsProcedureCodeValidationRuleErrorMessage; }
        }

        public WorksheetRowCustomsProcedureCodeValidationRule(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // A blank code passes without reading the parent or calling the lookup service.
            if (!string.IsNullOrEmpty(objectToValidate.CustomsProcedureCode))
            {
                // The row's parent must be an IWorksheetHeader. A row with no parent, a parent of
                // another type, or a header with an empty WorksheetType fails the rule before any
                // lookup is made.
                IWorksheetHeader sequoiaEntity = ((ISequoiaEntity) objectToValidate).Parent as IWorksheetHeader;
                if ((sequoiaEntity == null) || string.IsNullOrEmpty(sequoiaEntity.WorksheetType))
                {
                    return false;
                }
                // Only a trimmed value exactly equal to Import, with matching case, selects the
                // import flag, and every other type, such as import or Export, filters on
                // [IsExport]. For example, code 4000 on an Import header gives ([Code] = '4000'
                // and [IsImport] = true).
                string str = sequoiaEntity.WorksheetType.Trim() == "Import" ? "[IsImport] = true" : "[IsExport] = true";
                ISequoiaQuery sequoiaQuery = new SequoiaQuery(string.Format("([Code] = '{0}' and {1})",
                    objectToValidate.CustomsProcedureCode.Replace("'", "''"), str));
                // The code is valid only if an entry with that code also carries the chosen
                // direction flag.
                return
                    Enumerable.Any<ISequoiaEntity>(m_LookupService.Lookup(typeof (ICpcCodeLookup), sequoiaQuery));
            }
            return true;
        }
    }
}
