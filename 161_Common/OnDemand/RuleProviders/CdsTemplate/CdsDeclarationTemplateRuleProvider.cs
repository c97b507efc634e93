/*
 * Supplies the single on-demand validation rule for declaration templates, which makes a template
 * name mandatory for both client and server validation.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsTemplate;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CdsTemplate
{
	public class CdsDeclarationTemplateRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
	{
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(ICdsDeclarationTemplate); }
        }
		
        public CdsDeclarationTemplateRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

		/// <summary>
		/// This iterator has one yield, so the sequence always holds exactly one rule. That rule is
		/// resolved from the container again on each enumeration.
		/// </summary>
		protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
		{
			yield return Container.Resolve<DeclarationTemplateNameMandatoryRule>();
		}
	}
}
