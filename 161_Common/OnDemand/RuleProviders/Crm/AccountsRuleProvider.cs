using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Crm
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm;

    /// <summary>
    /// Validation rule provider for account <see cref="IAccount" /> entities.
    /// </summary>
    public class CrmRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Gets the <see cref="Type" /> onto which the rules exposed by this provider will be attached.
        /// </summary>
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(IAccount);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrmRuleProvider" /> class.
        /// </summary>
        /// <param name="container">
        /// The unity container.
        /// </param>
        public CrmRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Gets the <see cref="IOnDemandValidationRule" />s that make up the full domain class.
        /// </summary>
        /// <returns>
        /// A <see cref="IEnumerable{T}" />, where T is <see cref="IOnDemandValidationRule" />.
        /// </returns>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<CrmAccountMustHaveShortCodeIfNotSingleUseRule>();
            yield return this.Container.Resolve<NonSingleUseAccountMustHaveOnePrimaryAddressRule>();
            yield return this.Container.Resolve<SingleUseAccountMustHaveOneAddressRule>();

            // Properties
            // 1. AccountName
            yield return this.Container.Resolve<AccountNameIsMandatoryRule>();
            yield return this.Container.Resolve<AccountNameLengthCannotExceed200CharactersRule>();

            // 2. ShortCode
            yield return this.Container.Resolve<ShortCodeLengthCannotExceed20CharactersRule>();
            yield return this.Container.Resolve<ShortCodeCanOnlyContainCertainCharactersRule>();

            // 3. Fax
            yield return this.Container.Resolve<AccountFaxMustNotExceed50CharactersRule>();

            // 4. EORINumber
            yield return this.Container.Resolve<AccountEoriCanOnlyContainCertainCharactersRule>();

            // 5. AccountNumber
            yield return this.Container.Resolve<AccountNumberLengthCannotExceed18CharactersRule>();

            // 6. Telephone
            yield return this.Container.Resolve<AccountTelephoneMustNotExceed50CharactersRule>();
        }
    }
}
