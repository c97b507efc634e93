/*
 * Checks that a warehouse authorisation's active-to date does not fall before its active-from
 * date, and reports an error at edit, commit and send.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class
        WarehouseAuthorisationActiveToDateCannotBeGreaterThanActiveFromDateRule
        : OnDemandValidationRuleBase<IAuthorisation>
    {
        public override System.Collections.Generic.IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Edit; yield return ValidationType.Commit; yield return ValidationType.Send; }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.WarehouseActiveToGreaterThanActiveFromDateRuleErrorMessage; }
        }

        public override bool DoValidation(IAuthorisation objectToValidate, IValidationContext context)
        {
            // An open-ended authorisation with no active-to date always passes.
            if (objectToValidate.ActiveToDate == null)
            {
                return true;
            }
            // DateTime.Compare returns zero for identical values, so an authorisation that ends at
            // the exact instant it starts passes. Time of day is included here, unlike in the
            // removal-date rule, which strips it.
            return (DateTime.Compare(objectToValidate.ActiveToDate.Value, objectToValidate.ActiveFromDate) >= 0);
        }
    }
}
