/*
 * Supplies the on-demand validation rules for IConsolidation entities, resolving each rule from
 * the Unity container passed to the base constructor. The provider serves both client-side and
 * server-side validation through its two interfaces, and GetValidationRules is the only place its
 * six rules are listed.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Consolidation
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
	using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Consolidation;

	public class ConsolidationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
	{
		public ConsolidationRuleProvider(IUnityContainer container)
			: base(container)
		{
		}

		public override Type TypeRulesAreProvidedFor
		{
			get { return typeof(IConsolidation); }
		}

		/// <summary>
		/// This is an iterator, so each rule is resolved only when a caller enumerates the
		/// sequence, and callers receive the rules in the order listed here.
		/// </summary>
		protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
		{
			yield return Container.Resolve<MasterUcrValidFormatRule>();
			yield return Container.Resolve<ConsolidationCategoryCompatibleForAirRule>();
			yield return Container.Resolve<ConsolidationCategoryCompatibleForOceanRule>();
			yield return Container.Resolve<ConsolidationCategoryIsMandatoryRule>();
			yield return Container.Resolve<OriginDoesNotMatchDestinationRule>();
			yield return Container.Resolve<CloseOutDateNotLaterThanDepartureDateRule>();
		}
	}
}
