/*
 * Marks a buying/selling rate as an error on Edit, Commit and Send when its validity period
 * overlaps other rates of its parent exchange rate. The parent is read from RuleStateBag rather
 * than from the row. The rule counts the parent's rates whose inclusive day range overlaps the
 * row's, and passes at one or fewer, which allows for the row matching itself when it sits in that
 * list.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

    /// <summary>
    /// Defines the ExchangeRateBuyingSellingValidFromValidToShouldBeUniqueValidationRule
    /// </summary>
    public class ExchangeRateBuyingSellingValidFromValidToShouldBeUniqueValidationRule : OnDemandValidationRuleBase<IExchangeRateBuyingSellingRate>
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
                return
                    Properties.Resources
                        .ExchangeRateBuyingSellingValidFromValidToShouldBeUniqueValidationRuleErrorMessage;
            }
        }

        public override bool DoValidation(IExchangeRateBuyingSellingRate objectToValidate, IValidationContext context)
        {
            IExchangeRate exchangeRate = null;
            // The lookup uses the exact key "IExchangeRate". A missing entry, or a value of
            // another type, leaves exchangeRate null.
            if (RuleStateBag.TryGetValue("IExchangeRate", out object data))
                exchangeRate = data as IExchangeRate;
            if (exchangeRate?.ExchangeRateBuyingSellingRates == null)
            {
                // Without a parent or its rate list there is nothing to compare against, so the
                // row fails instead of passing.
                return false;
            }
            
            return
                exchangeRate.ExchangeRateBuyingSellingRates.Where(x => IsOverlappingDate(objectToValidate, x)).ToList().Count <= 1;
        }

        /// <summary>
        /// This is an inclusive overlap test on whole days, where a null ValidTo becomes
        /// DateTime.MaxValue and makes the period open-ended. For example, a new rate for days 1–10
        /// against an existing rate for days 10–20 gives 10&lt;=10 and 1&lt;=20, so they overlap
        /// because end days count.
        /// </summary>
        private bool IsOverlappingDate(IExchangeRateBuyingSellingRate newRate, IExchangeRateBuyingSellingRate existingRate)
        {
            var newRateToDate = newRate.ValidTo ?? DateTime.MaxValue;
            var existingRateToDate = existingRate.ValidTo ?? DateTime.MaxValue;
            return existingRate.ValidFrom.Date <= newRateToDate.Date &&
                   newRate.ValidFrom.Date <= existingRateToDate.Date;
        }
    }
}
