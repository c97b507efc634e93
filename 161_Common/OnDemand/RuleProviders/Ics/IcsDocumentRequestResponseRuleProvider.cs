using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ics;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Ics
{
    /// <summary>
    /// Validation rule provider for ics document request responses.
    /// </summary>
    public class IcsDocumentRequestResponseRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Gets the <see cref="IIcsDocumentQuery"/> type.
        /// </summary>
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IIcsDocumentQuery); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IcsDocumentRequestResponseRuleProvider" /> class.
        /// </summary>
        /// <param name="container">The dependency injection container needed for resolving rules.</param>
        public IcsDocumentRequestResponseRuleProvider(IUnityContainer container) : base(container) { }

        /// <summary>
        /// Gets the rules for the validation provider.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<IcsDocumentResponseCodeMandatoryRule>();
        }
    }
}
