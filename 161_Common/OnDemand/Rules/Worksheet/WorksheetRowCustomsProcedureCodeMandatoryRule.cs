/*
 * Requires CustomsProcedureCode on a worksheet row only when a header stored in RuleStateBag under
 * "WorksheetHeader" has AutoPopulateDeclarationTaxlines switched on. Rows checked without such a
 * header, or under a header with the flag off, always pass. The rule runs on Edit, Commit and Send
 * at Error level.
 */
using System.Collections;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Query;
  
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowCustomsProcedureCodeMandatoryRule : OnDemandValidationRuleBase<IWorksheetRow>
    {

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowCustomsProcedureCodeMandatoryRuleErrorMessage; }
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {

            // With no header in the bag, nothing decides whether the code is needed, so the row is
            // accepted.
            if (!RuleStateBag.ContainsKey("WorksheetHeader"))
            {
                return true;
            }

            // The cast assumes the stored value is an IWorksheetHeader; another type throws, and a
            // null value fails on the next read.
            var header = (IWorksheetHeader)RuleStateBag["WorksheetHeader"];
            if (!header.AutoPopulateDeclarationTaxlines)
            {
                return true;
            }

            // A whitespace-only procedure code is not empty and therefore passes.
            return !string.IsNullOrEmpty(objectToValidate.CustomsProcedureCode);
        }
    }
}
