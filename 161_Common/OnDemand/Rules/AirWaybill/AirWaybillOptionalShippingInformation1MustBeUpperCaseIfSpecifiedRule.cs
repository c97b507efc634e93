/*
 * Reports an error on edit and commit when a routing's first optional shipping information text
 * contains a lowercase letter. A null or empty value always passes, and otherwise the text and
 * pattern go to RegexLibrary.TestValid, whose answer is returned.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillOptionalShippingInformation1MustBeUpperCaseIfSpecifiedRule : OnDemandValidationRuleBase<IRouting>
    {
        #region Overrides of OnDemandValidationRuleBase<IRouting>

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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return Resources.AirWaybillOptionalShippingInformation1MustBeUpperCaseIfSpecifiedRuleMessage;
            }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // An unset field is accepted, so the check applies only once a value has been entered.
            if (string.IsNullOrEmpty(objectToValidate.OptionalShippingInformation1))
                return true;

            // The pattern allows any run of characters except a to z, so "FRAGILE-2" fits and
            // "Fragile" does not; accented lowercase letters such as "é" lie outside the class and
            // fit.
            return RegexLibrary.TestValid(@"^[^a-z]*$", objectToValidate.OptionalShippingInformation1);
        }

        #endregion
    }
}
