using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ctc.Template;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Ctc.Template
{
    /// <summary>
    /// a rule-provider for a ctcDeclarationTemplate
    /// </summary>
    public class CtcDeclarationTemplateRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {

        /// <summary>
        /// Gets the type rules are provider for.
        /// </summary>
        /// <value>The type rules are provided for.</value>
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(ICtcDeclarationTemplate); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CtcDeclarationTemplateRuleProvider"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public CtcDeclarationTemplateRuleProvider(IUnityContainer container) : base(container)
        {
        }

        /// <summary>
        /// Gets the validation rules.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<CtcDeclarationTemplateNameIsMandatoryRule>();
            yield return Container.Resolve<CtcDeclarationTemplateNameExceedsMaximumLengthRule>();
            yield return Container.Resolve<CtcDeclarationTemplateDescriptionMaximumLengthRule>();
        }
    }

}
