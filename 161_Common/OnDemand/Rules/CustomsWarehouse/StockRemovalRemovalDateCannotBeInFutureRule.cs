/*
 * Rejects stock removals dated after today, comparing calendar dates only. The current time comes
 * from an IDateTimeWrapper registered in the Unity container when one exists, otherwise from a new
 * WrappedDateTime, so a registered wrapper controls what today means.
 */
using System;
using CYRETIX.Common.DateTimeWrapper;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class
        StockRemovalRemovalDateCannotBeInFutureRule
        : OnDemandValidationRuleBase<IStockRemoval>
    {
        /// <summary>
        /// Container supplied through the constructor; it is queried on every DateTimeWrapper
        /// access rather than once.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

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
            get { return Resources.StockRemovalRemovalDateCannotBeInFutureMandatoryRuleMessage; }
        }

        public IDateTimeWrapper DateTimeWrapper
        {
            get
            {
                // Falls back to a new WrappedDateTime when nothing is registered, so the rule
                // still works without a clock registration.
                if (m_UnityContainer.IsRegistered<IDateTimeWrapper>())
                {
                    return m_UnityContainer.Resolve<IDateTimeWrapper>();
                }
                return new WrappedDateTime();
            }
        }

        public StockRemovalRemovalDateCannotBeInFutureRule(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            DateTime now = DateTimeWrapper.Now;
            // Both dates are rebuilt from year, month and day to drop the time of day. A removal
            // at 23:00 today, checked when now is 10:00 today, compares equal and passes, while
            // any time tomorrow fails.
            DateTime today = new DateTime(now.Year, now.Month, now.Day);

            DateTime removalDate = objectToValidate.DateOfRemoval;
            DateTime dateToCheck = new DateTime(removalDate.Year, removalDate.Month, removalDate.Day);

            return dateToCheck <= today;
        }
    }
}
