using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Ctc.Declaration
{
    /// <summary>
    /// A rule-provider for a ctcDeclaration
    /// </summary>
    public class CtcDeclarationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region Implementation of IRuleProvider

        /// <summary>
        /// Gets the type rules are provider for.
        /// </summary>
        /// <value>The type rules are provided for.</value>
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(ICtcDeclaration); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CtcDeclarationRuleProvider"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public CtcDeclarationRuleProvider(IUnityContainer container) : base(container)
        {
        }

        #endregion
        /// <summary>
        /// Gets the validation rules.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<CtcDeclarationLocalReferenceIsMandatoryRule>();
        }
    }
}
