/*
 * Provides the on-demand validation rules for IGbDeclarationDocument objects to client and server
 * validation. The list holds the single rule DocumentCodeValidationRule, resolved from the Unity
 * container that the constructor hands to the base class.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Declaration
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration;
    using Microsoft.Practices.Unity;

    public class GbDeclarationDocumentRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor { get { return typeof(IGbDeclarationDocument); } }

        public GbDeclarationDocumentRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Even with one rule the method stays an iterator, so the Resolve call waits until the
        /// sequence is enumerated.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<DocumentCodeValidationRule>();
        }
    }
}
