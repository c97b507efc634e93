/*
 * Reports an error on edit, commit or send unless a worksheet header has both a customer name and
 * a customer short code.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetHeaderCustomerMandatoryRule : OnDemandValidationRuleBase<IWorksheetHeader>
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
            get { return Resources.WorksheetHeaderCustomerMandatoryRuleErrorMessage; }
        }

        public override bool DoValidation(IWorksheetHeader objectToValidate, IValidationContext context)
        {
            // Both values must be non-null and non-empty, and the rule fails if either is missing.
            // A value made only of spaces counts as present, because IsNullOrEmpty does not trim.
            return !string.IsNullOrEmpty(objectToValidate.CustomerName) && !string.IsNullOrEmpty(objectToValidate.CustomerShortCode);
        }
    }
}
