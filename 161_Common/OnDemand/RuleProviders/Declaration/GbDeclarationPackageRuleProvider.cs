/*
 * Supplies the two on-demand validation rules for IGbDeclarationPackage values, and registers as
 * both a client and a server provider. The rules are resolved from the Unity container only when
 * GetValidationRules is enumerated.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Declaration
{
    public class GbDeclarationPackageRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IGbDeclarationPackage); }
        }

        public GbDeclarationPackageRuleProvider(IUnityContainer container)
            : base(container)
        { }

        /// <summary>
        /// A lazy iterator: both Resolve calls run again each time the sequence is walked, and they
        /// yield in the order written.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<NumberOfPackagesMandatoryValidationRule>();
            yield return Container.Resolve<PackageKindMandatoryValidationRule>();
        }
    }
}
