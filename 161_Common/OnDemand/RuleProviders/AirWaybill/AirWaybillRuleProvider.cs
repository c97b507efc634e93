/*
 * Builds the on-demand validation rule set for air waybill headers. Each rule is resolved by type
 * from the Unity container handed to the base constructor. Rules are yielded in a fixed order: a
 * statebag pseudo-rule, then mandatory, uppercase, charge, agent and goods checks, then section
 * pseudo-rules and FWB rules. The method is an iterator, so a rule is resolved only when a caller
 * enumerates that far, and enumerating again resolves every rule again.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybill
{
    /// <summary>
    /// One class implements both the client and the server provider interfaces, so both sides share
    /// the same rule list and target type.
    /// </summary>
    public class AirWaybillRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region IOnDemandValidationRuleProvider Members

        /// <summary>
        /// Returns the type of the object that the rules created by this provider are for.
        /// </summary>
        /// <returns>Type of the rule target.</returns>
        public override Type TypeRulesAreProvidedFor
        {
            // The target is reported as the header interface, not as a concrete class.
            get { return typeof(IAirWaybillHeader); }
        }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public AirWaybillRuleProvider(IUnityContainer container) : base(container)
        {
        }

        /// <summary>
        /// Retrieves all the validation rules for the IAirWaybillHeader business entity.
        /// </summary>
        /// <returns>List of IOnDemandValidationRule</returns>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // Being the first yield, this pseudo-rule is enumerated before any field rule, so
            // callers that stop early still receive it.
            yield return Container.Resolve<AirWaybillStatebagPsuedoRule>();

            // Mandatory rules
            yield return Container.Resolve<AirWaybillPrefixIsMandatoryValidationRule>();
            // A failure in Resolve, such as an unregistered rule type, surfaces during enumeration
            // at that rule, not when the provider is constructed.
            yield return Container.Resolve<AirWaybillMasterIsMandatoryValidationRule>();
            yield return Container.Resolve<AirWaybillIssuingCarrierIsMandatoryValidationRule>();
            yield return Container.Resolve<AirWaybillHouseIsMandatoryValidationRule>();
            // Last of the mandatory checks; adding a mandatory rule here keeps it ahead of the
            // format checks in enumeration order.
            yield return Container.Resolve<AirWaybillOriginIataAirportCodeIsMandatoryValidationRule>();

            // Capital rules
            yield return Container.Resolve<AirWaybillAccountingInformationMustBeUpperValidationRule>();
            // The uppercase rules for consignee, agent and shipper name-and-address fields follow
            // the accounting-information rule.
            yield return Container.Resolve<AirWaybillConsigneeNameAndAddressMustBeUpperValidationRule>();
            yield return Container.Resolve<AirWaybillIssuingCarriersAgentNameAndAddressMustBeUpperValidationRule>();
            yield return Container.Resolve<AirWaybillShipperNameAndAddressMustBeUpperValidationRule>();

            // Charges
            yield return Container.Resolve<AirWaybillWeightValCollectThenPrepaidTaxShouldBeBlankValidationRule>();
            yield return Container.Resolve<AirWaybillWeightValCollectThenPrepaidValuationChargeShouldBeBlankValidationRule>();
            yield return Container.Resolve<AirWaybillWeightValCollectThenPrepaidWeightChargeShouldBeBlankValidationRule>();
            yield return Container.Resolve<AirWaybillWeightValPrepaidThenCollectTaxShouldBeBlankValidationRule>();
            yield return Container.Resolve<AirWaybillWeightValPrepaidThenCollectValuationChargeShouldBeBlankValidationRule>();
            yield return Container.Resolve<AirWaybillWeightValPrepaidThenCollectWeightChargeShouldBeBlankValidationRule>();
            // The other-charges rules repeat the mirrored pairing for amounts due agent and due
            // carrier.
            yield return Container.Resolve<AirWaybillOtherCollectThenPrepaidChargesDueAgentShouldBeBlankValidationRule>();
            yield return Container.Resolve<AirWaybillOtherCollectThenPrepaidChargesDueCarrierShouldBeBlankValidationRule>();
            yield return Container.Resolve<AirWaybillOtherPrepaidThenCollectChargesDueAgentShouldBeBlankValidationRule>();
            yield return Container.Resolve<AirWaybillOtherPrepaidThenCollectChargesDueCarrierShouldBeBlankValidationRule>();

            // The agent IATA code is covered by a mandatory rule and a partial-completion rule;
            // the account-number rule follows them.
            yield return Container.Resolve<AirWaybillAgentIataCodeIsMandatoryValidationRule>();
            yield return Container.Resolve<AirWaybillAgentIataCodeCannotBePartiallyCompletedValidationRule>();
            yield return Container.Resolve<AirWaybillAgentAccountNumberValidationRule>();
            yield return Container.Resolve<AirWaybillNatureAndQuantityOfGoodsMustBeUpperCaseValidationRule>();
            // This type name is spelled with one 'l' in Waybil and must match the rule class
            // exactly for Resolve to find it.
            yield return Container.Resolve<AirWaybilSciMustBeUpperValidationRule>();
            yield return Container.Resolve<AirWaybillHandlingInformationFreeTextMustBeUpperValidationRule>();

            // Psuedo-rules
            yield return Container.Resolve<AirWaybillRoutingPsuedoRule>();
            yield return Container.Resolve<AirWaybillRatingDetailPsuedoRule>();
            yield return Container.Resolve<AirWaybillRatingDetailLinePsuedoRule>();
            yield return Container.Resolve<AirWaybillChargesPsuedoRule>();
            yield return Container.Resolve<AirWaybillSignaturePsuedoRule>();
            yield return Container.Resolve<AirWaybillSpecialHandlingPsuedoRule>();

            // Fwb
            yield return Container.Resolve<FwbAirWaybillAddressPseudoRule>();
            yield return Container.Resolve<AirWaybillShipperFwbPsuedoRule>();
            yield return Container.Resolve<AirWaybillConsigneeFwbPsuedoRule>();
            yield return Container.Resolve<AirWaybillAlsoNotifyFwbPsuedoRule>();
            yield return Container.Resolve<AirWaybillFwbAccountingInformationPsuedoRule>();
            yield return Container.Resolve<AirWaybillSpecialServicesRequestFwbPseudoRule>();
            yield return Container.Resolve<AirWaybillOtherServiceInformationFwbPseudoRule>();
            yield return Container.Resolve<FwbNatureAndQuantityOfGoodsMandatoryRule>();
            yield return Container.Resolve<FwbIssuingCarriersAgentsNameLengthRule>();
            // Final rule; the enumeration ends after this yield.
            yield return Container.Resolve<FwbIssuingCarriersAgentsPlaceLengthRule>();
        }
    }
}
