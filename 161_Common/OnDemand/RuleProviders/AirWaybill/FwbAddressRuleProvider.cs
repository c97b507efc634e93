/*
 * Gathers the twelve validation rules for IFwbAddress. The constructor passes the container to the
 * base class, and GetValidationRules reads it through Container each time a rule is pulled from
 * the returned sequence. The class is declared as both a client and a server provider.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybill
{
    public class FwbAddressRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IFwbAddress); }
        }

        public FwbAddressRuleProvider(IUnityContainer container) : base(container)
        {
        }

        /// <summary>
        /// Resolution happens inside the iterator. A rule that cannot be built therefore raises its
        /// error while the sequence is being enumerated, not when this method is called.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // The length rules come first and the four mandatory rules follow. This order is the
            // order consumers receive them in.
            yield return Container.Resolve<FwbAddressContactLengthValidationRule>();
            yield return Container.Resolve<FwbAddressContactNumberLengthValidationRule>();
            yield return Container.Resolve<FwbAddressCountryLengthValidationRule>();
            yield return Container.Resolve<FwbAddressNameLengthValidationRule>();
            yield return Container.Resolve<FwbAddressPlaceLengthValidationRule>();
            yield return Container.Resolve<FwbAddressPostCodeLengthValidationRule>();
            yield return Container.Resolve<FwbAddressStateLengthValidationRule>();
            yield return Container.Resolve<FwbAddressStreetLengthValidationRule>();
            yield return Container.Resolve<FwbAddressCountryMandatoryValidationRule>();
            yield return Container.Resolve<FwbAddressNameMandatoryValidationRule>();
            yield return Container.Resolve<FwbAddressPlaceMandatoryValidationRule>();
            yield return Container.Resolve<FwbAddressStreetMandatoryValidationRule>();
        }
    }
}
