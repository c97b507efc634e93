/*
 * Lists the seven validation rules for IOtherCharge, each built by the Unity container through
 * Container as the sequence from GetValidationRules is walked. This class adds no fields of its
 * own, so the list is fixed and is rebuilt on every enumeration. Rule types are imported from two
 * rule namespaces.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybill
{
    public class OtherChargesRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IOtherCharge); }
        }

        public OtherChargesRuleProvider(IUnityContainer container) : base(container)
        {
        }

        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // Each rule is resolved by its concrete type. Unity can build such a type without a
            // prior registration, as long as it can satisfy that type's constructor arguments.
            yield return Container.Resolve<AirWaybillOtherChargeIataFormatRule>();
            yield return Container.Resolve<AirWaybillOtherChargeDueFormatRule>();
            yield return Container.Resolve<AirWaybillOtherChargePerKiloBoundaryRule>();
            yield return Container.Resolve<AirWaybillOtherChargeAmountUpperBoundaryRule>();
            yield return Container.Resolve<MasterAirWaybillOtherChargeAmountLowerBoundaryRule>();
            yield return Container.Resolve<AirWaybillOtherChargesIataDueAndAmountMutuallyInclusiveValidationRule>();
            yield return Container.Resolve<AirWaybillOtherChargesDueMustBeEitherAorCAgentOrCarrierFirstCharacterMustBeUpperCaseRule>();
        }
    }
}
