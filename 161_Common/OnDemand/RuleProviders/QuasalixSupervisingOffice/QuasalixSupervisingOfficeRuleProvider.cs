/*
 * Supplies the on-demand validation rules for IQuasalixSupervisingOffice values, for both client
 * and server validation. GetValidationRules yields five rules, resolved lazily from the Unity
 * container. By their type names they cover the name, street, city, post code and country.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.QuasalixSupervisingOffice;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.QuasalixSupervisingOffice
{
    public class QuasalixSupervisingOfficeRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IQuasalixSupervisingOffice); }
        }

        public QuasalixSupervisingOfficeRuleProvider(IUnityContainer container)
            : base(container)
        { }

        /// <summary>
        /// Each enumeration calls Resolve again for all five rules, because the calls sit inside
        /// the iterator. The yield order follows the order written here, so reordering these lines
        /// changes the sequence callers receive.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<QuasalixSupervisingOfficeNameValidationRule>();
            yield return Container.Resolve<QuasalixSupervisingOfficeStreetValidationRule>();
            yield return Container.Resolve<QuasalixSupervisingOfficeCityValidationRule>();
            yield return Container.Resolve<QuasalixSupervisingOfficePostCodeValidationRule>();
            yield return Container.Resolve<QuasalixSupervisingOfficeCountryValidationRule>();
        }
    }
}
