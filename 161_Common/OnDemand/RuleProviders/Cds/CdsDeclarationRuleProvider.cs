/*
 * Gathers the on-demand validation rules for ICdsDeclaration objects, used on both client and
 * server. Three rules make the badge code, local reference number and apportionment mode
 * mandatory. Two rules cap the previous documents for ICR, and a last rule covers a direct gateway
 * with inventory.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Cds
{
	public class CdsDeclarationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
	{
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(ICdsDeclaration); }
        }

        public CdsDeclarationRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
		{
			yield return Container.Resolve<DeclarationBadgeCodeMandatoryRule>();
		    yield return Container.Resolve<DeclarationLocalReferenceNumberMandatoryRule>();
            yield return Container.Resolve<ApportionmentModeMandatoryRule>();
		    // The two caps differ by level: header-level previous documents are limited to 9999
		    // and item-level ones to 99.
		    yield return Container.Resolve<HeaderLevelPreviousDocumentsShouldNotExceed9999ForIcrRule>();
		    yield return Container.Resolve<ItemLevelPreviousDocumentsShouldNotExceed99ForIcrRule>();
		    // Each rule is resolved only when enumeration reaches it, in the order listed.
		    yield return Container.Resolve<DirectGatewayWithInventoryRule>();
		}
	}
}
