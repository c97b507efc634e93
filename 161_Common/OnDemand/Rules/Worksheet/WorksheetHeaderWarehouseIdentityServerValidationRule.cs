/*
 * Warns on Commit when a worksheet header names a warehouse site but leaves the warehouse identity
 * empty. WorksheetHeaderWarehouseIdentityClientValidationRule derives from it and overrides only
 * when the check runs and at what level.
 */
#region

using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// 11.5.3 WorksheetHeaderWarehouseIdentityServerValidationRule
    /// </summary>
    public class WorksheetHeaderWarehouseIdentityServerValidationRule : OnDemandValidationRuleBase<IWorksheetHeader>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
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
            get { return Resources.WarehouseIdentityIsMandatoryWhenWarehouseSiteDeclaredValidationError; }
        }

        public override bool DoValidation(IWorksheetHeader objectToValidate, IValidationContext context)
        {
            // Only a present site with an empty identity fails. An empty site, with or without an
            // identity, passes, and so do both fields present. Null and empty strings are treated
            // alike.
            if (!string.IsNullOrEmpty(objectToValidate.WarehouseSite) && string.IsNullOrEmpty(objectToValidate.WarehouseIdentity))
            {
                return false;
            }
            return true;
        }
    }
}
