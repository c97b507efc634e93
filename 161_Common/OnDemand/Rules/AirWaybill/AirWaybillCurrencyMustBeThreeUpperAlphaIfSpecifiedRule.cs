/*
 * Checks the routing currency of an air waybill whenever one is given, for Send, Edit and Commit
 * validation, reporting failures at Error level with a resource message. A null or empty currency
 * is accepted, and anything else must match a three-letter pattern.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillCurrencyMustBeThreeUpperAlphaIfSpecifiedRule : OnDemandValidationRuleBase<IRouting>
    {
        #region Overrides

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // Unlike the charge boundary rules, this check is also listed for Send.
                yield return ValidationType.Send;
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillCurrencyMustBeThreeUpperAlphaIfSpecifiedRuleMessage; }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // The currency is optional, so a null or empty value returns true before the pattern
            // is tried.
            if (string.IsNullOrEmpty(objectToValidate.Currency))
            {
                return true;
            }

            // The pattern matches exactly three ASCII letters of either case, so "USD" and "usd"
            // match while "US" or "US1" do not.
            return RegexLibrary.TestValid(@"^[A-Za-z]{3}$", objectToValidate.Currency);
        }

        #endregion
    }
}
