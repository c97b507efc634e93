/*
 * Warns on edit or commit when a worksheet row's commodity code does not fit the format set by its
 * parent header's worksheet type. Import expects ten digits and export expects eight, and both
 * accept the literal DEL. The worksheet type is compared ignoring case under the current culture.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowCommodityCodeValidationBasedOnTypeRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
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
            get { return Resources.WorksheetRowCommodityCodeValidationBasedOnTypeRuleErrorMessage; }
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // An empty code is not checked.
            if (String.IsNullOrEmpty(objectToValidate.CommodityCode))
            {
                return true;
            }

            var worksheetHeader=objectToValidate.Parent as IWorksheetHeader;

            // Without a header parent the worksheet type is unknown, so the row fails rather than
            // passes.
            if(worksheetHeader==null)
            {
                return false;
            }
            
            if(String.Equals(worksheetHeader.WorksheetType, "import", StringComparison.CurrentCultureIgnoreCase))
            {
                return RegexLibrary.TestValid("^[0-9]{10}$|^DEL$", objectToValidate.CommodityCode);    
            }

            // Any worksheet type other than import or export fails. For example, type "Export"
            // with "12345678" passes, but "1234567890" fails there even though it would pass for
            // import.
            return String.Equals(worksheetHeader.WorksheetType, "export", StringComparison.CurrentCultureIgnoreCase) && RegexLibrary.TestValid("^[0-9]{8}$|^DEL$", objectToValidate.CommodityCode);    
        }        
    }
}
