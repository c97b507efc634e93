/*
 * Lists the on-demand validation rules for air waybill charges, for both client and server use.
 * Most of the rules come in prepaid and collect pairs. They check the boundaries of the weight
 * charge, valuation charge, tax, and the other charges due to agent and carrier, then the
 * boundaries of the two totals. Two more rules on the totals and a rule on other charges close the
 * list.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybill
{
	public class ChargesRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
	{
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(ICharges); }
        }

        public ChargesRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Because this is an iterator, the container resolves each rule only when enumeration
        /// reaches its yield. Rules come out in the order written, so every per-amount boundary
        /// rule precedes the rules on the totals.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
		{
            yield return Container.Resolve<AirWaybillPrepaidWeightChargeBoundaryValidationRule>();
            yield return Container.Resolve<AirWaybillCollectWeightChargeBoundaryValidationRule>();
            yield return Container.Resolve<AirWaybillPrepaidValuationChargeBoundaryValidationRule>();
            yield return Container.Resolve<AirWaybillCollectValuationChargeBoundaryValidationRule>();
            yield return Container.Resolve<AirWaybillPrepaidTaxBoundaryValidationRule>();
            yield return Container.Resolve<AirWaybillCollectTaxBoundaryValidationRule>();
            yield return Container.Resolve<AirWaybillPrepaidTotalOtherChargesDueAgentBoundaryValidationRule>();
            yield return Container.Resolve<AirWaybillCollectTotalOtherChargesDueAgentBoundaryValidationRule>();
            yield return Container.Resolve<AirWaybillPrepaidTotalOtherChargesDueCarrierBoundaryValidationRule>();
            yield return Container.Resolve<AirWaybillCollectTotalOtherChargesDueCarrierBoundaryValidationRule>();
            // The boundary rules on the prepaid and collect totals come first here, followed by
            // separate rules on the same two totals.
            yield return Container.Resolve<AirWaybillTotalPrepaidBoundaryValidationRule>();
            yield return Container.Resolve<AirWaybillTotalCollectBoundaryValidationRule>();
            yield return Container.Resolve<AirWaybillTotalPrepaidValidationRule>();
            yield return Container.Resolve<AirWaybillTotalCollectValidationRule>();
            // This other-charges rule is the last one yielded.
            yield return Container.Resolve<AirWaybillOtherChargesPsuedoRule>();
		}
	}
}
