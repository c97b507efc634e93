/*
 * Supplies the on-demand validation rules for job headers, with one list shared by client and
 * server consumers and each rule resolved from the Unity container passed to the base class.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Job;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Job
{
    public class JobHeaderRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region Public Properties
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof (IJobHeader); }
        }
        #endregion

        #region Constructor
        public JobHeaderRuleProvider(IUnityContainer container)
            :base(container)
        {
        }
        #endregion
        
        #region Protected Methods
        /// <summary>
        /// Yields the customer rule before the job type rule; nothing is resolved until the
        /// sequence is enumerated.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<JobCustomerIsMandatoryRule>();
            yield return Container.Resolve<JobTypeIsMandatoryRule>();
        }
        #endregion
    }
}
