/*
 * Provides the on-demand validation rules for IEuCustomsOffice entities to both client and server
 * validation. It yields two rules resolved from the Unity container.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Ncts
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
	using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ncts;

	public class EuCustomsOfficeRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
	{
		public EuCustomsOfficeRuleProvider(IUnityContainer container)
			: base(container)
		{
		}

		public override Type TypeRulesAreProvidedFor
		{
			get { return typeof(IEuCustomsOffice); }
		}

		/// <summary>
		/// This is an iterator method, so enumerating it a second time calls Container.Resolve
		/// again for each rule rather than reusing the earlier results.
		/// </summary>
		protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
		{
			yield return Container.Resolve<EuCustomsOfficeReferenceMandatoryValidationRule>();
			yield return Container.Resolve<EuCustomsOfficeNameMandatoryValidationRule>();
		}
	}
}
