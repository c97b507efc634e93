/*
 * Lists the validation rules for a stock record as a whole, resolved lazily from the Unity
 * container passed to the base constructor. Four duty-paid mandatory-field rules and a declaration
 * UCR rule are yielded first, and RunStockItemRules is yielded last.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CustomsWarehouse
{
    public class StockRecordRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(IStockRecord);
            }
        }

        public StockRecordRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<DutyPaidStockRecordWarehouseAuthorisationMandatory>();
            yield return this.Container.Resolve<DutyPaidStockRecordWarehouseSiteMandatory>();
            yield return this.Container.Resolve<DutyPaidStockRecordDepositorMandatory>();
            yield return this.Container.Resolve<DutyPaidStockRecordOwnerMandatory>();
            yield return this.Container.Resolve<StockDeclarationDeclarationUcrIsMandatoryRule>();
            // Because it is yielded last, a caller consuming rules in order meets every
            // record-level rule before this one.
            yield return this.Container.Resolve<RunStockItemRules>();
        }
    }
}
