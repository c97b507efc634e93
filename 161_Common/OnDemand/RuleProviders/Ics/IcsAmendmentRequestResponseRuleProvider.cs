using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ics;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Ics
{
    /// <summary>
    /// Validation rule provider for ics amendment request responses.
    /// </summary>
    public class IcsAmendmentRequestResponseRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Gets the <see cref="IIcsAmendmentQuery"/> type.
        /// </summary>
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IIcsAmendmentQuery); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IcsAmendmentRequestResponseRuleProvider" /> class.
        /// </summary>
        /// <param name="container">The dependency injection container needed for resolving rules.</param>
        public IcsAmendmentRequestResponseRuleProvider(IUnityContainer container) : base(container) { }

        /// <summary>
        /// Gets the rules for the validation provider.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<IcsAmendmentResponseCodeMandatoryRule>();
        }
    }
}
