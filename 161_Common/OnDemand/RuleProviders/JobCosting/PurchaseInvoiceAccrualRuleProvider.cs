/*
 * Supplies the on-demand validation rules for IPurchaseInvoiceAccrual objects, to both client and
 * server validation, as three rules resolved from the Unity container.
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

    public class PurchaseInvoiceAccrualRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(IPurchaseInvoiceAccrual);
            }
        }

        public PurchaseInvoiceAccrualRuleProvider(UnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Because this method is an iterator, none of the three Resolve calls runs when it is
        /// called; each runs as the caller's enumeration reaches it, and a resolution failure is
        /// thrown at that point, after earlier rules have already been yielded. Enumerating the
        /// result a second time resolves every rule again.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<PurchaseInvoiceActualAmountShouldFallWithinASpecificBoundaryRule>();
            yield return this.Container.Resolve<PurchaseInvoiceActualInGbpShouldFallWithinASpecificBoundaryRule>();
            yield return this.Container.Resolve<PurchaseInvoiceActualVatAmountShouldFallWithinASpecificBoundaryRule>();
        }
    }
}
