/*
 * Supplies the on-demand validation rules for IStockRecordEvent objects to both the client-side
 * and server-side rule provider interfaces. The constructor passes the Unity container to the base
 * class. GetValidationRules later pulls each rule out of that container one at a time as the
 * caller enumerates.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CustomsWarehouse
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse;
    using Microsoft.Practices.Unity;

    public class StockRecordEventRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor { get { return typeof(IStockRecordEvent); } }

        public StockRecordEventRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// This is an iterator method, so nothing is resolved until the sequence is enumerated.
        /// Each fresh enumeration calls Resolve again for all eight rules, in the order listed.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<StockRecordEventOwnerMandatoryValidationRule>();
            yield return Container.Resolve<StockRecordEventIfQuantityIsZeroValueMustBeZeroRule>();
            yield return Container.Resolve<StockRecordEventIfValueIsZeroQuantityMustBeZeroRule>();
            yield return Container.Resolve<StockRecordEventValueMustBeZeroOrGreaterRule>();
            yield return Container.Resolve<StockRecordEventQuantityMustBeZeroOrGreaterRule>();
            yield return Container.Resolve<StockRecordEventNetMassCannotExceedGrossMassIfBothPopulatedRule>();
            yield return Container.Resolve<StockRecordEventGrossMassCannotFullUnderZeroIfSpecifiedRule>();
            yield return Container.Resolve<StockRecordEventNetMassCannotFullUnderZeroIfSpecifiedRule>();
        }
    }
}
