/*
 * Supplies the on-demand validation rules for IJobCostingHeader objects to client and server
 * validation, resolving three rule classes from the Unity container in the order they are yielded.
 * Like the other providers, it keeps no state of its own beyond what it passes to its base.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.JobCosting
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting;

    using Microsoft.Practices.Unity;

    using UnityContainer = Microsoft.Practices.Unity.IUnityContainer;

    public class JobCostingHeaderRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(IJobCostingHeader);
            }
        }

        public JobCostingHeaderRuleProvider(UnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// The generic Resolve&lt;T&gt; call comes from the Microsoft.Practices.Unity using, and
        /// the order of the yields below is the order in which callers receive the rules.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<JobCostingHeaderStatebagPseudoRule>();
            yield return this.Container.Resolve<ChargeLinePseudoRule>();
            yield return this.Container.Resolve<JobCostingCompleteValidationRule>();
        }
    }
}
