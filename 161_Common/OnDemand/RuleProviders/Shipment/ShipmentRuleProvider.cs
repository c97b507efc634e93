/*
 * Supplies the on-demand validation rules for IShipment objects, for both client and server
 * validation. Each rule is resolved from the Unity container as the returned sequence is
 * enumerated.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Shipment;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Shipment
{
    public class ShipmentRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor => typeof(IShipment);

        public ShipmentRuleProvider(IUnityContainer container) : base(container) { }

        /// <summary>
        /// Six rules are produced in this order. The air and ocean category compatibility rules are
        /// yielded before the rule that makes the category mandatory.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<MasterUcrValidFormatRule>();
            yield return Container.Resolve<ShipmentCategoryCompatibleForAirShipmentRule>();
            yield return Container.Resolve<ShipmentCategoryCompatibleForOceanShipmentRule>();
            yield return Container.Resolve<ShipmentCategoryIsMandatoryRule>();
            yield return Container.Resolve<ShipmentDestinationIsMandatoryRule>();
            yield return Container.Resolve<ShipmentOriginIsMandatoryRule>();
        }
    }
}
