/*
 * Declares which on-demand validation rules apply to IStockRemoval objects and exposes them to
 * both client and server validation. The Unity container handed to the constructor goes to the
 * base class, and GetValidationRules uses the base class's Container property to build each rule
 * lazily. The provider holds no other state, so the order of the yield statements fixes the rule
 * list.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CustomsWarehouse
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse;
    using Microsoft.Practices.Unity;

    public class StockRemovalRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor { get { return typeof(IStockRemoval); } }

        public StockRemovalRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Rules are resolved one at a time as the caller advances the enumerator. If Unity cannot
        /// build one, the exception surfaces at that step, after the earlier rules have already
        /// been handed out. Re-enumerating repeats every Resolve call.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // The five rules named as mandatory-field checks are yielded first, ahead of the date,
            // quantity, mass and value comparison rules that follow.
            yield return Container.Resolve<StockRemovalRemovalQuantityMandatoryRule>();
            yield return Container.Resolve<StockRemovalRemovalCustomerMandatoryRule>();
            yield return Container.Resolve<StockRemovalRemovalCpcCodeMandatoryRule>();
            yield return Container.Resolve<StockRemovalRemovalDateMandatoryRule>();
            yield return Container.Resolve<StockRemovalRemovalDestinationMandatoryRule>();
            yield return Container.Resolve<StockRemovalRemovalDateCannotBeInFutureRule>();
            yield return Container.Resolve<StockRemovalRemovalQuantityCannotExceedRemainingQuantityRule>();
            yield return Container.Resolve<StockRemovalItemValueRemainingCannotBeZeroIfThereIsQuantityAvailableToRemoveRule>();
            yield return Container.Resolve<StockRemovalItemValueRemainingMustBeZeroIfThereIsNoQuantityAvailableToRemoveRule>();
            yield return Container.Resolve<StockRemovalItemGrossMassRemainingCannotBeZeroIfThereIsQuantityAvailableToRemoveRule>();
            yield return Container.Resolve<StockRemovalItemGrossMassRemainingMustBeZeroIfThereIsNoQuantityAvailableToRemoveRule>();
            yield return Container.Resolve<StockRemovalItemNetMassRemainingCannotBeZeroIfThereIsQuantityAvailableToRemoveRule>();
            yield return Container.Resolve<StockRemovalItemNetMassRemainingMustBeZeroIfThereIsNoQuantityAvailableToRemoveRule>();
            yield return Container.Resolve<StockRemovalRemovalGrossMassCannotBeZeroIfPopulatedRule>();
            yield return Container.Resolve<StockRemovalRemovalGrossMassCannotExceedStockItemGrossMassRemainingRule>();
            yield return Container.Resolve<StockRemovalRemovalNetMassCannotBeZeroIfPopulatedRule>();
            yield return Container.Resolve<StockRemovalRemovalNetMassCannotExceedStockItemNetMassRemainingRule>();
            yield return Container.Resolve<StockRemovalRemovalValueCannotBeZeroRule>();
            yield return Container.Resolve<StockRemovalRemovalValueCannotExceedStockItemValueRemainingRule>();
            // The export entry, EPU and MRN rules come next. The warehouse value and currency rule
            // is yielded last of the twenty-five.
            yield return Container.Resolve<StockRemovalExportEntryDetailsShouldNotBePopulatedForImportCpc>();
            yield return Container.Resolve<StockRemovalExportEntryNumberRegexValidationRule>();
            yield return Container.Resolve<StockRemovalExportEpuRegexValidationRule>();
            yield return Container.Resolve<StockRemovalExportMrnRegexValidationRule>();
            yield return Container.Resolve<StockRemovalExportPartialEntryDetailsNotAllowedValidationRule>();
            yield return Container.Resolve<StockRemovalWarehouseValueAndCurrencyShouldBeMutuallyInclusiveRule>();
        }
    }
}
