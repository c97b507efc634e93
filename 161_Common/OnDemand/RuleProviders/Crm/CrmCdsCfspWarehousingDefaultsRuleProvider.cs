using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Crm
{
    /// <summary>
    /// A rule-provider for a <see cref="ICdsCrmCfspWarehouseDefault"/>
    /// </summary>
    public class CrmCdsCfspWarehousingDefaultsRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region Implementation of IRuleProvider

        /// <summary>
        /// Gets the type rules are provider for.
        /// </summary>
        /// <value>The type rules are provided for.</value>
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(ICdsCrmCfspWarehouseDefault); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrmCdsCfspWarehousingDefaultsRuleProvider"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public CrmCdsCfspWarehousingDefaultsRuleProvider(IUnityContainer container) : base(container)
        {
        }

        #endregion

        /// <summary>
        /// Gets the validation rules.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<CrmCdsCfspWarehousingCfspAuthorisationNumberMandatoryWhenRequriesFinalSupplementaryDeclarationIsTrueRule>();
            yield return Container.Resolve<CrmCdsCfspWarehousingBranchReferenceCodeAndCustomerAreMandatoryRule>();
        }
    }
}
