/*
 * Supplies the on-demand validation rules for IExternalJobReference objects to both client and
 * server validation. It resolves the rules from the Unity container that is handed to the base
 * class.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.ExternalJobReference;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.ExternalJobReference
{
    public class ExternalJobReferenceRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor => typeof (IExternalJobReference);

        public ExternalJobReferenceRuleProvider(IUnityContainer container) : base(container) { }

        /// <summary>
        /// This is an iterator, so neither rule is resolved until enumeration reaches it, and
        /// Resolve is called again on every pass over the sequence.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<ExternalJobReferenceCodeValidationRule>();
            yield return Container.Resolve<ExternalJobReferenceReferenceNumberValidationRule>();
        }
    }
}
