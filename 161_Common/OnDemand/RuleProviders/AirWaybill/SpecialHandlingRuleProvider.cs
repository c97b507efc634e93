/*
 * Provides the on-demand validation rules for special handling codes, shared by the client and
 * server provider interfaces. One rule requires the codes to be upper case, and the other covers
 * codes that are mutually exclusive.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybill
{
	public class SpecialHandlingRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
	{
        public SpecialHandlingRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof (ISpecialHandling); }
        }
		
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
		{
			// These are yielded in this order, so enumeration resolves the upper-case rule before
			// the mutual-exclusion rule.
			yield return Container.Resolve<AirWaybillSpecialHandlingCodeMustBeUpperValidationRule>();
			yield return Container.Resolve<AirWaybillSpecialHandlingCodesSomeCodesAreMutuallyExclusiveRule>();
		}
	}
}
