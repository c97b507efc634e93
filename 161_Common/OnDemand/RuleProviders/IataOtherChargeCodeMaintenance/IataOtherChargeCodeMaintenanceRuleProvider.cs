/*
 * Supplies the on-demand validation rules for IIataOtherChargeCodeMaintenance values, and declares
 * itself as both a client and a server rule provider. There are three rules, and each is resolved
 * from the Unity container only when GetValidationRules is enumerated.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.IataOtherChargeCodeMaintenance;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.IataOtherChargeCodeMaintenance
{
    public class IataOtherChargeCodeMaintenanceRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IIataOtherChargeCodeMaintenance); }
        }

        public IataOtherChargeCodeMaintenanceRuleProvider(IUnityContainer container)
            : base(container)
        { }

        /// <summary>
        /// Resolve is called inside the iterator, so every enumeration resolves all three rules
        /// again. They come out in the order written: the code rule, then the two description
        /// rules.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<CodeIsValidValidationRule>();
            yield return Container.Resolve<DescriptionIsMandatoryValidationRule>();
            yield return Container.Resolve<DescriptionLengthValidationRule>();
        }
    }
}
