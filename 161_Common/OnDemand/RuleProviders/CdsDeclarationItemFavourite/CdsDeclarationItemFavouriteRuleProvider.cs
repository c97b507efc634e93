/*
 * Provides the on-demand validation rules for ICdsDeclarationItemFavourite, an entity from the Crm
 * namespace. The rules require a goods description and a commodity code, on both client and
 * server.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsDeclarationItemFavourite;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CdsDeclarationItemFavourite
{
	public class CdsDeclarationItemFavouriteRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
	{
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(ICdsDeclarationItemFavourite); }
        }

        public CdsDeclarationItemFavouriteRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// The goods description rule is resolved from the container first, and the commodity code
        /// rule only once enumeration moves past it.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<GoodsDescriptionMandatoryRule>();
            yield return Container.Resolve<CommodityCodeMandatoryRule>();
        }
	}
}
