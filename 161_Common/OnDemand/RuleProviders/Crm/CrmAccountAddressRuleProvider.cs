/*
 * Supplies the on-demand validation rules for IAccountAddress values, offered to both client and
 * server validation through the two provider interfaces it implements. The Unity container given
 * to the constructor is handed to the base class. GetValidationRules later pulls each rule from
 * that container in a fixed order: mandatory street, character checks, length limits, then
 * mandatory country.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm.AccountAddress;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Crm
{
    /// <summary>
    /// A rule-provider for a <see cref="IAccountAddress"/>
    /// </summary>
    public class CrmAccountAddressRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region Implementation of IRuleProvider

        /// <summary>
        /// Gets the type rules are provider for.
        /// </summary>
        /// <value>The type rules are provided for.</value>
        public override Type TypeRulesAreProvidedFor
        {
            // Returns the interface type rather than a concrete entity class, so these rules are
            // declared against IAccountAddress.
            get { return typeof(IAccountAddress); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrmAccountAddressRuleProvider"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public CrmAccountAddressRuleProvider(IUnityContainer container) : base(container)
        {
        }

        #endregion

        /// <summary>
        /// Gets the validation rules.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // Being an iterator, the method runs no Resolve call until it is enumerated, and each
            // rule is resolved only when the caller reaches it. A failed resolution therefore
            // surfaces during enumeration, not when the provider is constructed.
            yield return Container.Resolve<AccountAddressStreet1IsMandatoryRule>();
            yield return Container.Resolve<AccountAddressStreet1CanOnlyContainCertainCharactersRule>();
            yield return Container.Resolve<AccountAddressStreet2CanOnlyContainCertainCharactersRule>();
            yield return Container.Resolve<AccountAddressStreet3CanOnlyContainCertainCharactersRule>();
            yield return Container.Resolve<AccountAddressCityCanOnlyContainCertainCharactersRule>();
            yield return Container.Resolve<AccountAddressStateCanOnlyContainCertainCharactersRule>();
            yield return Container.Resolve<AccountAddressPostCodeCanOnlyContainCertainCharactersRule>();

            // Length limits follow the character checks, as the rule names state: 50 characters
            // for the street lines, city and state, and 20 for the post code.
            yield return Container.Resolve<AccountAddressStreet1LengthCannotExceed50CharactersRule>();
            yield return Container.Resolve<AccountAddressStreet2LengthCannotExceed50CharactersRule>();
            yield return Container.Resolve<AccountAddressStreet3LengthCannotExceed50CharactersRule>();
            yield return Container.Resolve<AccountAddressCityLengthCannotExceed50CharactersRule>();
            yield return Container.Resolve<AccountAddressStateLengthCannotExceed50CharactersRule>();
            yield return Container.Resolve<AccountAddressPostCodeLengthCannotExceed20CharactersRule>();

            // Country is yielded last, so a caller that stops enumerating early never resolves
            // this rule.
            yield return Container.Resolve<AccountAddressCountryIsMandatoryRule>();
        }
    }
}
