/*
 * Provides the on-demand validation rules for IDriverDetail entities to both client and server
 * validation. It resolves three rules from the Unity container when the rule sequence is
 * enumerated.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Driver
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
	using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Driver;

	public class DriverDetailRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
	{
		public DriverDetailRuleProvider(IUnityContainer container)
			: base(container)
		{
		}

		public override Type TypeRulesAreProvidedFor
		{
			get { return typeof(IDriverDetail); }
		}

		/// <summary>
		/// Callers receive the rules in the order written here, and each Resolve call runs only
		/// when enumeration reaches its yield.
		/// </summary>
		protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
		{
			yield return Container.Resolve<DriverIdIsMandatoryWhenIdentificationTypeIsSetRule>();
			yield return Container.Resolve<IdentificationTypeIsMandatoryWhenDriverIdIsSetRule>();
			yield return Container.Resolve<DriverVehicleRegistrationIsMandatoryRule>();
		}
	}
}
