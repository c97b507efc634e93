/*
 * Supplies the on-demand validation rules for
 * ICrmCdsDocumentCertificateAuthorisationAdditionalReference entities to both client and server
 * validation by resolving two mandatory-field rules from the Unity container.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Crm
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm;

    /// <summary>
    /// Validation rule provider for account <see cref="ICrmCdsDocumentCertificateAuthorisationAdditionalReference" /> entities.
    /// </summary>
    public class CrmCdsDocumentCertificateAuthorisationAdditionalReferenceRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(ICrmCdsDocumentCertificateAuthorisationAdditionalReference);
            }
        }
       
        public CrmCdsDocumentCertificateAuthorisationAdditionalReferenceRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// This is an iterator, so the container is asked for the rules each time the sequence is
        /// enumerated, not when the provider is built. Whether that returns new rule instances
        /// depends on how the rules are registered.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // The description rule is yielded before the type rule.
            yield return this.Container.Resolve<CdsDocumentCertificateAuthorisationAdditionalReferenceDescriptionIsMandatoryRule>();
            yield return this.Container.Resolve<CdsDocumentCertificateAuthorisationAdditionalReferenceTypeIsMandatoryRule>();
        }
    }
}
