/*
 * Supplies the on-demand validation rules for the routing data of an air waybill. It is keyed to
 * the IRouting interface and offered to both client-side and server-side validation through the
 * two provider interfaces it implements. Each rule is pulled from the Unity container passed to
 * the base class, so rule instances and their dependencies come from that container's
 * registrations. The rule list is produced lazily by an iterator, in a fixed order that starts
 * with the routing statebag entry and ends with the two Fwb mandatory-field rules.
 */
#region Using Directives

using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb;

using Microsoft.Practices.Unity;

using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybill
{
    /// <summary>
    /// Rule provider capable of providing a set of rules for validating routing of an air waybill
    ///  </summary>
    public class RoutingRuleProvider : OnDemandValidationRuleProviderBase,
        IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Gets the type that this provider will provide rules for.
        /// </summary>
        public override System.Type TypeRulesAreProvidedFor
        {
            // Returns the interface type rather than a concrete class, so the rules are declared
            // against the IRouting abstraction and not against any one implementation of it.
            get { return typeof (IRouting); }
        }

        /// <summary>
        /// Clean constructor so no items are initialised.
        /// </summary>
        /// <param name="container">The unity container with all validation items registered within it.</param>
        public RoutingRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Returns an enumerable of rules that are required to validate a <see cref="IRouting"/>.
        /// </summary>
        /// <returns>An enumerable list of <see cref="IOnDemandValidationRule"/> items.</returns>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // Because this method is an iterator, none of these Resolve calls runs until a caller
            // enumerates the result. Each new enumeration resolves every rule again from the
            // container, and whether that gives new instances depends on how each type is
            // registered.
            yield return Container.Resolve<AirWaybillRoutingStatebagPseudoRule>();
            // Rules are handed out one at a time in this listed order. If Unity cannot build one
            // of the types, the exception appears only when enumeration reaches that line, after
            // the earlier rules have already been yielded.
            yield return Container.Resolve<AirWaybillFirstDestinationPortMustBeThreeUpperAlphaIfSpecifiedRule>();
            yield return Container.Resolve<AirWaybillFirstOnwardDestinationPortMustBeThreeUpperAlphaIfSpecifiedRule>();
            yield return Container.Resolve<AirWaybillSecondOnwardDestinationPortMustBeThreeUpperAlphaIfSpecifiedRule>();
            yield return Container.Resolve<AirWaybillCurrencyMustBeThreeUpperAlphaIfSpecifiedRule>();
            yield return Container.Resolve<AirWaybillFirstOnwardCarrierMustBeTwoUpperAlphaNumericIfSpecifiedRule>();
            yield return Container.Resolve<AirWaybillSecondOnwardCarrierMustBeTwoUpperAlphaNumericIfSpecifiedRule>();
            yield return Container.Resolve<AirWaybillAirportOfDestinationMustBeUpperValidationRule>();
            yield return Container.Resolve<AirWaybillFirstOnwardDestinationIataAirportCodeAndFirstOnwardDestinationCarrierCodeAreMutuallyInclusiveValidationRule>();
            yield return Container.Resolve<AirWaybillSecondOnwardDestinationIataAirportCodeAndSecondOnwardDestinationCarrierCodeAreMutuallyInclusiveValidationRule>();
            yield return Container.Resolve<AirWaybillFirstOnwardDestinationDetailsMustBePopulatedIfSecondOnwardDestinationDetailsArePopulatedRule>();
            yield return Container.Resolve<AirWaybillFirstCarrierDescriptionMustBeUpperCaseIfSpecifiedRule>();
            yield return Container.Resolve<AirWaybillWhenNvdCheckedThenDeclaredValueForCarriageShouldBeNullValidationRule>();
            yield return Container.Resolve<AirWaybillWhenNcvCheckedThenDeclaredValueForCustomsShouldBeNullValidationRule>();
            yield return Container.Resolve<AirWaybillWhenXxxCheckedThenAmountOfInsuranceShouldBeNullValidationRule>();
            yield return Container.Resolve<AirWaybillDestinationPortNameMustBeUpperValidationRule>();
            yield return Container.Resolve<AirWaybillDestinationPortFormatValidationRule>();
            yield return Container.Resolve<AirWaybillRequestedFlight1FormatValidationRule>();
            yield return Container.Resolve<AirWaybillRequestedFlight2FormatValidationRule>();
            yield return Container.Resolve<AirWaybillRequestedFlight2CannotBeCompletedUnlessRequestFlight1IsCompletedValidationRule>();
            // The provider passes no values or limits to any rule; it resolves each one by type
            // alone, so any bound is set by the rule class and its registration.
            yield return Container.Resolve<AirWaybillAmountOfInsuranceMustNotBeLessThanOrEqualTo0AndNotGreaterThanOrEqualTo100000000ValidationRule>();
            yield return Container.Resolve<AirWaybillValueForCarriageMustNotBeLessThanOrEqualTo0AndNotGreaterThanOrEqualTo1000000000ValidationRule>();
            yield return Container.Resolve<AirWaybillValueForCustomsMustNotBeLessThanOrEqualTo0AndNotGreaterThanOrEqualTo1000000000ValidationRule>();
            yield return Container.Resolve<AirWaybillShipmentReferenceMustBeUpperCaseIfSpecifiedRule>();
            yield return Container.Resolve<AirWaybillOptionalShippingInformation1MustBeUpperCaseIfSpecifiedRule>();
            yield return Container.Resolve<AirWaybillOptionalShippingInformation2MustBeUpperCaseIfSpecifiedRule>();
            // The two Fwb rules come from the separate Fwb rules namespace imported above and are
            // yielded after all the general air waybill rules.
            yield return Container.Resolve<FwbCurrencyMandatoryRule>();
            yield return Container.Resolve<FwbDestinationPortMandatoryRule>();
        }
    }
}
