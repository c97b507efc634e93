/*
 * Supplies the on-demand validation rules for IGbDeclarationTaxline values, for both client and
 * server validation. The list holds only one rule, resolved from the Unity container when the
 * sequence is enumerated.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Declaration
{
    public class GbDeclarationTaxlineRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IGbDeclarationTaxline); }
        }

        public GbDeclarationTaxlineRuleProvider(IUnityContainer container)
            : base(container)
        { }

        /// <summary>
        /// Because this is an iterator, the single Resolve call runs on each enumeration rather
        /// than once when the provider is built.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<TaxlineTaxTypeMandatoryValidationRule>();
        }
    }
}
