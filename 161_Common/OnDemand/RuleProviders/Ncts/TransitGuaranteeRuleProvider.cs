/*
 * Supplies the five on-demand validation rules for ITransitGuarantee objects, resolved lazily from
 * the base class's Unity container. Four of them check the guarantee itself: its reference, its
 * validity dates, and whether it has at least one amount and only one valid amount. The last entry
 * is RunTransitGuaranteeAmountRules.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ncts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Ncts
{
    public class TransitGuaranteeRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(ITransitGuarantee); }
        }

        public TransitGuaranteeRuleProvider(Microsoft.Practices.Unity.IUnityContainer container)
            : base(container)
        {
        }

        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<TransitGuaranteeMandatoryReferenceValidationRule>();
            yield return Container.Resolve<TransitGuaranteeValidFromShouldNotBeGreaterThanValidToValidationRule>();
            yield return Container.Resolve<TransitGuaranteeShouldContainAtleastOneGuaranteeAmountValidationRule>();
            yield return Container.Resolve<TransitGuaranteeShouldContainOnlyOneValidGuaranteeAmountValidationRule>();
            // RunTransitGuaranteeAmountRules is resolved and yielded in the same way as the other
            // four. Its place at the end means it is reached only after the four guarantee-level
            // checks when the sequence is walked in order.
            yield return Container.Resolve<RunTransitGuaranteeAmountRules>();
        }
    }
}
