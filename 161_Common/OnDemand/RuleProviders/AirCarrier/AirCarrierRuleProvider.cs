/*
 * Registers the air carrier's on-demand rules for both the client and server sides. Each of the
 * seven rule classes is resolved from the Unity container as the sequence is enumerated.
 * Enumerating twice resolves them again, and whether that gives new instances depends on the
 * container's registrations.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirCarrier;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirCarrier
{
    public class AirCarrierRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IAirCarrier); }
        }

        public AirCarrierRuleProvider(IUnityContainer container) : base(container) { }

        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // Resolution is deferred, so a rule that cannot be resolved fails only when
            // enumeration reaches it.
            yield return Container.Resolve<AirCarrierCarrierCodeValidationRule>();
            yield return Container.Resolve<AirCarrierCarrierNameValidationRule>();
            yield return Container.Resolve<AirCarrierCarrierIcaoValidationRule>();
            yield return Container.Resolve<AirCarrierFwbVersionValidationRule>();
            yield return Container.Resolve<AirCarrierFwbPimaAddressValidationRule>();
            yield return Container.Resolve<AirCarrierFhlPimaAddressValidationRule>();
            yield return Container.Resolve<AirCarrierAccountNumberValidationRule>();
        }
    }
}
