/*
 * Marks an exchange rate buying/selling row as an error on Edit, Commit and Send when its
 * ValidFrom day falls after its ValidTo day. The message comes from the project resources.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

    /// <summary>
    /// Defines the ExchangeRateBuyingSellingValidFromShouldNotBeGreaterThanValidToValidationRule
    /// </summary>
    public class ExchangeRateBuyingSellingValidFromShouldNotBeGreaterThanValidToValidationRule :
        OnDemandValidationRuleBase<IExchangeRateBuyingSellingRate>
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
            get
            {
                return
                    Properties.Resources.ExchangeRateBuyingSellingValidFromShouldNotBeGreaterThanValidToValidationRuleErrorMessage;
            }
        }

        public override bool DoValidation(IExchangeRateBuyingSellingRate objectToValidate, IValidationContext context)
        {
            // A missing ValidTo means the row is open-ended and always passes. Otherwise only the
            // Date parts are compared, so the time of day is ignored. For example, ValidFrom late
            // in a day and ValidTo early the same day pass, and equal days are allowed.
            return !objectToValidate.ValidTo.HasValue ||
                   (objectToValidate.ValidFrom.Date <= objectToValidate.ValidTo.Value.Date);
        }
    }
}
