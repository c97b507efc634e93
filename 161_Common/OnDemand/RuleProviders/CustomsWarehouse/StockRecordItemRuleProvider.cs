/*
 * Supplies the twelve validation rules for stock record items, the largest set among these
 * providers. Each rule is resolved from the Unity container given to the base constructor.
 * GetValidationRules is a lazy iterator, so no rule is built until the caller enumerates the
 * sequence. A caller that enumerates twice gets two rounds of resolution rather than a cached
 * list.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CustomsWarehouse
{
    public class StockRecordItemRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(IStockRecordItem);
            }
        }

        public StockRecordItemRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// The order below is the order callers receive the rules. The into-warehouse rules come
        /// before the rules on remaining quantity and value, and the anti-dumping duty rule comes
        /// last. Adding a rule means adding a yield here in the position it should run.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<StockRecordItemCurrencyValidationRule>();
            yield return this.Container.Resolve<StockRecordItemCurrencyMustBeValidRule>();
            yield return this.Container.Resolve<StockRecordItemGoodsDescriptionValidationRule>();
            yield return this.Container.Resolve<StockRecordItemIntoWarehouseValidationRule>();
            yield return this.Container.Resolve<StockRecordItemProductCodeValidationRule>();
            yield return this.Container.Resolve<StockRecordItemQuantityIntoWarehouseValidationRule>();
            yield return this.Container.Resolve<StockRecordItemValueIntoWarehouseValidationRule>();
            yield return this.Container.Resolve<StockRecordItemOwnerValidationRule>();
            yield return this.Container.Resolve<StockRecordItemQuantityRemainingAndValueRemainingBothMustBeZeroIfEitherOneOfThemIsZeroValidationRule>();
            yield return this.Container.Resolve<StockRecordItemQuantityRemainingCannotBeLessThanZeroValidationRule>();
            yield return this.Container.Resolve<StockRecordItemValueRemainingCannotBeLessThanZeroValidationRule>();
            yield return this.Container.Resolve<StockRecordItemAntiDumpingDutyValidationRule>();
        }
    }
}
