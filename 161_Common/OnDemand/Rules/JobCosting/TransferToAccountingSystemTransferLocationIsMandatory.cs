/*
 * Requires a transfer batch to carry a transfer file location, and reports an error-level message
 * for Edit, Commit and Send validation. Only the location string is read, and the validation
 * context is ignored.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class TransferToAccountingSystemTransferLocationIsMandatory : OnDemandValidationRuleBase<ITransferBatch>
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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return Resources.TransferToAccountingSytemTransferLocationIsManatoryValidationRuleErrorMessage;
            }
        }

        public override bool DoValidation(ITransferBatch objectToValidate, IValidationContext context)
        {
            // Null and empty both return false. A string of only spaces has a length above zero,
            // so it returns true. The path is not checked for existence or format.
            return !string.IsNullOrEmpty(objectToValidate.TransferFileLocation);
        }
    }
}
