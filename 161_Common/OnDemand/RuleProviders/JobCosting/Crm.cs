/*
 * Supplies the on-demand validation rules for CRM job costing defaults to client and server
 * consumers through the two provider interfaces. The Unity container given to the constructor is
 * stored by the base class and used to resolve the rule.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.JobCosting
{
    public class CrmJobCostingDefaultsRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region Public Properties
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof (ICrmJobCostingDefault); }
        }
        #endregion

        #region Constructor
        public CrmJobCostingDefaultsRuleProvider(IUnityContainer container)
            :base(container)
        {
        }
        #endregion
        
        #region Protected Methods
        /// <summary>
        /// Only one rule is yielded, and it is resolved when the sequence is enumerated.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<ChargeAdvancementFeeMustContainEitherAPercentageOrMinimumValueIfSelectedRule>();            
        }
        #endregion
    }
}
