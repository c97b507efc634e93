/*
 * Supplies the two on-demand validation rules for ICrmCdsAdditionalInformation values to client
 * and server validation, resolving them lazily from the Unity container passed through the
 * constructor.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Crm
{
    /// <summary>
    /// Implementing both the client and the server provider interfaces lets the same rule set serve
    /// either side.
    /// </summary>
    public class CrmCdsAdditionalInformationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region Implementation of IRuleProvider

        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(ICrmCdsAdditionalInformation); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrmCdsAdditionalInformationRuleProvider"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public CrmCdsAdditionalInformationRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        #endregion

        /// <summary>
        /// Gets the validation rules.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // Each rule is resolved only when enumeration reaches it. Enumerating the result again
            // calls Resolve again, so whether instances are reused depends on how the container
            // registers each rule.
            yield return Container.Resolve<CdsAdditionalInformationRecordDescriptionIsMandatoryRule>();
            yield return Container.Resolve<CdsAdditionalInformationCodeIsMandatoryRule>();
        }
    }
}
