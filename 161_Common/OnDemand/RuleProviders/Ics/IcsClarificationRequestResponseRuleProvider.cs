using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ics;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Ics
{
    /// <summary>
    /// Validation rule provider for ics clarification request responses.
    /// </summary>
    public class IcsClarificationRequestResponseRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Gets the <see cref="IIcsClarificationQuery"/> type.
        /// </summary>
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IIcsClarificationQuery); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IcsClarificationRequestResponseRuleProvider" /> class.
        /// </summary>
        /// <param name="container">The dependency injection container needed for resolving rules.</param>
        public IcsClarificationRequestResponseRuleProvider(IUnityContainer container) : base(container) { }

        /// <summary>
        /// Gets the rules for the validation provider.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<IcsClarificationResponseCodeMandatoryRule>();
        }
    }
}
