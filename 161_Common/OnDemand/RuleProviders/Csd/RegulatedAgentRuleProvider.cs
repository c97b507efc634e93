/*
 * Provides the on-demand validation rules for IRegulatedAgent entities to both client and server
 * validation. It yields a single mandatory-data rule resolved from the Unity container.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Csd
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
	using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Csd;


	public class RegulatedAgentRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
	{
		public RegulatedAgentRuleProvider(IUnityContainer container)
			: base(container)
		{
		}

		public override Type TypeRulesAreProvidedFor
		{
			get { return typeof(IRegulatedAgent); }
		}

		/// <summary>
		/// As in the other providers, the rule is resolved from Container when the sequence is
		/// enumerated, not when the provider is constructed.
		/// </summary>
		protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
		{
			yield return Container.Resolve<RegulatedAgentMandatoryDataValidationRule>();
		}
	}
}
