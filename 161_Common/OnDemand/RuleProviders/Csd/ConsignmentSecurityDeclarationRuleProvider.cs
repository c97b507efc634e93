/*
 * Lists the on-demand validation rules for IConsignmentSecurityDeclaration entities and resolves
 * each one from the Unity container passed to the base constructor. The provider serves both
 * client and server validation and yields nine rules, including RegulatedAgentPseudoRule and
 * ScreeningMethodsPseudoRule.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Csd
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
	using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Csd;

	public class ConsignmentSecurityDeclarationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
	{
		public ConsignmentSecurityDeclarationRuleProvider(IUnityContainer container)
			: base(container)
		{
		}

		public override Type TypeRulesAreProvidedFor
		{
			get { return typeof(IConsignmentSecurityDeclaration); }
		}

		/// <summary>
		/// Because this uses yield return, nothing is resolved until the sequence is enumerated. If
		/// resolving any rule throws, the exception surfaces at that point, after the earlier rules
		/// have already been produced.
		/// </summary>
		protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
		{
			yield return Container.Resolve<CsdAirWaybillUniqueIdentifierMandatoryDataValidationRule>();
			yield return Container.Resolve<CsdIssuedByMandatoryDataValidationRule>();
			yield return Container.Resolve<CsdIssuedOnDateTimeMandatoryDataValidationRule>();
			yield return Container.Resolve<CsdContentsOfConsignmentAndIsConsolidationAreMutuallyExclusiveValidationRule>();
			yield return Container.Resolve<CsdSecurityStatusMandatoryDataValidationRule>();
			yield return Container.Resolve<ScreeningMethodMandatoryValidationRule>();
			yield return Container.Resolve<CsdSecondTransferPointValidationRule>();
			yield return Container.Resolve<RegulatedAgentPseudoRule>();
			yield return Container.Resolve<ScreeningMethodsPseudoRule>();
		}
	}
}
