/*
 * Warns when a row's DocumentCode2 matches no item-level IDocumentCodeLookup entity for the
 * worksheet's direction. The direction comes from the row's parent header: Import or, otherwise,
 * Export. A blank code passes, while a filled code on a row whose parent is not a worksheet header
 * fails. The rule runs on Edit and Commit.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
  
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowDocumentCode2ValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

        public WorksheetRowDocumentCode2ValidationRule(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel => ValidationLevel.Warn;

        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowDocumentCode2ValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // Null, empty and whitespace-only codes all pass, because the value is trimmed before
            // the test.
            if (string.IsNullOrEmpty(objectToValidate.DocumentCode2?.Trim()))
            {
                return true;
            }
            
            // Without a header parent there is no worksheet type to filter on, so the code is
            // reported as invalid.
            var worksheetHeader = objectToValidate.Parent as IWorksheetHeader;
            if (worksheetHeader == null)
            {
                return false;
            }
            
            // Only a type equal to "Import" after trimming, with exact case, selects IsImport.
            // Null, "import" or any other value filters on IsExport.
            var worksheetIEorType = worksheetHeader.WorksheetType?.Trim() == "Import" ? "[IsImport] = true" : "[IsExport] = true";

            // The code is not trimmed here, only its single quotes are doubled. On an Import
            // worksheet, "N'9" gives "([Code] = 'N''9' and [IsImport] = true and [IsItemLevel] =
            // true)".
            ISequoiaQuery query = new SequoiaQuery($"([Code] = '{objectToValidate.DocumentCode2.Replace("'", "''")}' and {worksheetIEorType} and [IsItemLevel] = true)");
            var list = m_LookupService.Lookup(typeof (IDocumentCodeLookup), query); 
            // Any entity meeting all three conditions makes the code valid.
            return list.ToList().Any();
        }
    }
}
