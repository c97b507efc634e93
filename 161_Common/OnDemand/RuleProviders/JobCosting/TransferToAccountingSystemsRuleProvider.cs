/*
 * Supplies the on-demand validation rules for ITransferBatch objects, for both client and server
 * validation, as four rules resolved from the Unity container in a fixed order.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using UnityContainer = Microsoft.Practices.Unity.IUnityContainer;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.JobCosting
{
    public class TransferToAccountingSystemsRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(ITransferBatch);
            }
        }

        /// <summary>
        /// UnityContainer names the IUnityContainer interface through the alias above; the
        /// constructor adds nothing and only passes the container on to the base class.
        /// </summary>
        public TransferToAccountingSystemsRuleProvider(UnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Yields the four rules in the order written, resolving each only when the caller's
        /// enumeration reaches it, so a rule that cannot be resolved fails at that point rather
        /// than when this method is called.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<TransferToAccountingSystemDateToShouldNotBeMinValue>();
            yield return this.Container.Resolve<TransferToAccountingSystemTransferSalesAndCostsCannotBothBeFalse>();
            yield return this.Container.Resolve<TransferToAccountingSystemTransferLocationIsMandatory>();
            yield return this.Container.Resolve<TransferToAccountingSystemAccountingSystemProviderIsMandatory>();
        }
    }
}
