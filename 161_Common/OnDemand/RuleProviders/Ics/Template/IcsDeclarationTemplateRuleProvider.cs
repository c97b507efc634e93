using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ics.Template;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Ics.Template
{
    /// <summary>
    /// Validation rule provider for ics declaration templates.
    /// </summary>
    public class IcsDeclarationTemplateRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Gets the <see cref="IIcsDeclarationTemplate"/> type.
        /// </summary>
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IIcsDeclarationTemplate); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IcsDeclarationTemplateRuleProvider" /> class.
        /// </summary>
        /// <param name="container">The dependency injection container needed for resolving rules.</param>
        public IcsDeclarationTemplateRuleProvider(IUnityContainer container) : base(container) { }

        /// <summary>
        /// Gets the rules for the validation provider.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<IcsDeclarationTemplateNameIsMandatoryRule>();
        }
    }
}
