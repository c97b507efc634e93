using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Cds
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds;

    /// <summary>
    /// The Account Relationship Rule Provider.
    /// </summary>
    public class AccountRelationshipRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Gets the type rules are provided for.
        /// </summary>
        /// <value>
        /// The type rules are provided for.
        /// </value>
        public override Type TypeRulesAreProvidedFor
        { 
            get
            {
                return typeof(ICdsAccountRelationship);
            }
        }

        /// <summary>
        /// Initializes a new instance of the AccountRelationshipRuleProvider class.
        /// </summary>
        /// <param name="container">
        /// The container.
        /// </param>
        public AccountRelationshipRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Gets the validation rules.
        /// </summary>
        /// <returns>
        /// The validation rules.
        /// </returns>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<AccountRelationshipExporterMandatoryRule>();
            yield return this.Container.Resolve<AccountRelationshipImporterMandatoryRule>();
            yield return this.Container.Resolve<AccountRelationshipCustomerMandatoryRule>();
        }
    }
}
