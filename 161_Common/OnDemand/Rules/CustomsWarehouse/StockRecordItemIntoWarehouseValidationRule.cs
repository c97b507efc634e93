/*
 * Checks at commit time that a stock record item's into-warehouse date is set and not in the
 * future, and reports an Error-level message from resources otherwise. The clock is an
 * IDateTimeWrapper taken from the injected Unity container when one is registered there, so the
 * current time and minimum value can be replaced through the container.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    using System.Collections.Generic;

    using CYRETIX.Common.DateTimeWrapper;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
    using Microsoft.Practices.Unity;

    public class StockRecordItemIntoWarehouseValidationRule : OnDemandValidationRuleBase<IStockRecordItem>
    {
        private readonly IUnityContainer m_UnityContainer;

        public StockRecordItemIntoWarehouseValidationRule(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }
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
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return Resources.StockRecordItemIntoWarehouseValidationRuleErrorMessage;
            }
        }

        /// <summary>
        /// Resolves from the container on every access, and falls back to a new WrappedDateTime
        /// when nothing is registered.
        /// </summary>
        public IDateTimeWrapper DateTimeWrapper
        {
            get
            {
                if (m_UnityContainer.IsRegistered<IDateTimeWrapper>())
                {
                    return m_UnityContainer.Resolve<IDateTimeWrapper>();
                }

                return new WrappedDateTime();
            }
        }

        public override bool DoValidation(IStockRecordItem objectToValidate, IValidationContext context)
        {
            // Read once, so that MinValue and Now come from the same wrapper instance. The minimum
            // value counts as unset. A date equal to Now passes, while one a moment later fails.
            var dateTimeWrapper = DateTimeWrapper;
            return objectToValidate.IntoWarehouseDateTime != dateTimeWrapper.MinValue
                   && objectToValidate.IntoWarehouseDateTime <= dateTimeWrapper.Now;
        }
    }
}
