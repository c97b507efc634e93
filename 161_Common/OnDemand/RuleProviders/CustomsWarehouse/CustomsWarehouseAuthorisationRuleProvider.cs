/*
 * Groups the on-demand validation rules for customs warehouse authorisations and declares both the
 * client and the server provider interfaces. The constructor passes the Unity container to the
 * base class. GetValidationRules then pulls six rules from that container in a fixed order each
 * time the sequence is enumerated.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CustomsWarehouse
{
    public class CustomsWarehouseAuthorisationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// The key is the interface type rather than a concrete entity class.
        /// </summary>
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(IAuthorisation);
            }
        }

        public CustomsWarehouseAuthorisationRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Rules are yielded in the order written, so a caller that stops enumerating early never
        /// resolves the later ones.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<WarehouseAuthorisationCodeValidationRule>();
            yield return this.Container.Resolve<WarehouseAuthorisationNameValidationRule>();
            yield return this.Container.Resolve<WarehouseAuthorisationActiveToDateCannotBeGreaterThanActiveFromDateRule>();
            yield return this.Container.Resolve<WarehouseAuthorisationEirAuthNumberAndIsAuthorisedLcpRemovalsMutallyInclusiveValidationRule>();
            yield return this.Container.Resolve<WarehouseAuthorisationCdsAuthNumberMandatoryValidationRule>();
            yield return this.Container.Resolve<WarehouseAuthorisationWarehouseOperatorEoriMandatoryValidationRule>();
        }
    }
}
