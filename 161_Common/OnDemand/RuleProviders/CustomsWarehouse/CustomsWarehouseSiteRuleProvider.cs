/*
 * Provides the validation rules for customs warehouse sites, resolved through the Unity container
 * given to the base constructor. By their names, the first two rules compare the site's active
 * dates with its authorisation's dates, and the third compares the site's own two dates.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CustomsWarehouse
{
    public class CustomsWarehouseSiteRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(ISite);
            }
        }

        public CustomsWarehouseSiteRuleProvider(IUnityContainer container)
        : base(container)
        {
        }

        /// <summary>
        /// Each Resolve runs only when enumeration reaches that line. Reordering these yields
        /// changes the order in which rules are handed out, and rerunning the sequence resolves
        /// them all again.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<WarehouseSiteActiveFromDateCannotBeLaterThanAuthorisationActiveToDateRule>();
            yield return this.Container.Resolve<WarehouseSiteActiveToDateCannotBeEarlierThanAuthorisationActiveFromDateRule>();
            yield return this.Container.Resolve<WarehouseSiteActiveToDateCannotBeEarlierThanSiteActiveFromDateRule>();
            yield return this.Container.Resolve<WarehouseSiteAllowCommonStorageValidationRule>();
            yield return this.Container.Resolve<WarehouseSiteShortCodeValidationRule>();
        }
    }
}
