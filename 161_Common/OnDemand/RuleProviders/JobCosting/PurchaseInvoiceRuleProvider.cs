/*
 * Supplies the on-demand validation rules for IPurchaseInvoice objects, for both client and server
 * validation, by resolving ten rule classes from the Unity container. The rules come in a fixed
 * order: four whose names start PurchaseInvoiceMandatory, three ShouldFallWithinASpecificBoundary
 * rules, and then the remaining three.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.JobCosting
{
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting;

    using System;
    using System.Collections.Generic;

    using Microsoft.Practices.Unity;

    using UnityContainer = Microsoft.Practices.Unity.IUnityContainer;

    public class PurchaseInvoiceRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(IPurchaseInvoice);
            }
        }

        public PurchaseInvoiceRuleProvider(UnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Each line resolves its rule on its own, only when enumeration reaches it, so moving a
        /// line changes where that rule appears in the sequence callers receive.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<PurchaseInvoiceMandatorySupplierValidationRule>();
            yield return this.Container.Resolve<PurchaseInvoiceMandatoryCurrencyValidationRule>();
            yield return this.Container.Resolve<PurchaseInvoiceMandatoryInvoiceDateValidationRule>();
            yield return this.Container.Resolve<PurchaseInvoiceMandatoryInvoiceNumberValidationRule>();
            yield return this.Container.Resolve<PurchaseInvoiceExchangeRateShouldFallWithinASpecificBoundaryValidationRule>();
            yield return this.Container.Resolve<PurchaseInvoiceNetAmountShouldFallWithinASpecificBoundaryValidationRule>();
            yield return this.Container.Resolve<PurchaseInvoiceVatAmountShouldFallWithinASpecificBoundaryValidationRule>();
            yield return this.Container.Resolve<PurchaseInvoiceDifferenceShouldBeZeroIfReconciledPropertyTrueValidationRule>();
            yield return this.Container.Resolve<PurchaseInvoiceActualCostMustHaveAllPropertiesSet>();
            // PurchaseInvoiceAccrualPseudoRule is yielded last, after every other rule in this
            // list has been resolved and handed out.
            yield return this.Container.Resolve<PurchaseInvoiceAccrualPseudoRule>();
        }
    }
}
