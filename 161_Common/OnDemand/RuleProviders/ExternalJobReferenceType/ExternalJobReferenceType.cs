/*
 * Supplies the on-demand validation rules for external job reference types to client-side and
 * server-side consumers through the two provider interfaces. The Unity container is passed to the
 * base class and read back through Container when rules are resolved.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.ExternalJobReferenceType;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.ExternalJobReferenceType
{
    public class ExternalJobReferenceTypeRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region Public Properties
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IExternalJobReferenceType); }
        }
        #endregion

        #region Constructor
        public ExternalJobReferenceTypeRuleProvider(IUnityContainer container)
            : base(container)
        {
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Because this is an iterator, nothing is resolved until the sequence is enumerated.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<ExternalJobReferenceTypeCodeIsMandatoryRule>();			
        }
        #endregion
    }
}
