/*
 * Warns on edit, commit and send when a worksheet row's package count is above 99999. A row with
 * no count is accepted.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowPackageNumberValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                // Besides edit and commit, this rule also runs at Send, unlike the other worksheet
                // row rules here.
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }

        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowPackageNumberValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // maximum number of packages limited to 5 chars to 99.999
            const int maxPackages = 99999;
            // The explicit null test is needed because a lifted comparison null <= 99999 yields
            // false, which would flag rows with no count. Example: 99999 passes and 100000 warns.
            return objectToValidate.PackagesNumberOf == null || objectToValidate.PackagesNumberOf <= maxPackages;
        }
    }
}
