/*
 * Supplies the validation rules for IFwbAccountingInformation by resolving nine rule types from a
 * Unity container. The constructor hands the container to the base class, and GetValidationRules
 * reads it through Container to produce the rule objects.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybill
{
    public class FwbAccountingInformationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IFwbAccountingInformation); }
        }

        public FwbAccountingInformationRuleProvider(IUnityContainer container) : base(container)
        {
        }

        /// <summary>
        /// This is an iterator, so nothing is resolved until the sequence is enumerated. Each step
        /// resolves only the next rule, and enumerating the sequence again resolves every rule
        /// anew.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<FwbAccountingInformationCode1ShouldBe3AlphaUpper>();
            yield return Container.Resolve<FwbAccountingInformationCode2ShouldBe3AlphaUpper>();
            yield return Container.Resolve<FwbAccountingInformationCode3ShouldBe3AlphaUpper>();
            yield return Container.Resolve<FwbAccountingInformationInformation1ShouldBeUpTo34AlphaUpper>();
            yield return Container.Resolve<FwbAccountingInformationInformation2ShouldBeUpTo34AlphaUpper>();
            yield return Container.Resolve<FwbAccountingInformationInformation3ShouldBeUpTo34AlphaUpper>();
            // The three pairing rules come after the six per-slot rules, so a consumer reading in
            // order meets them last.
            yield return Container.Resolve<FwbAccountingInformationCodeAndInformation1AreMutuallyInclusive>();
            yield return Container.Resolve<FwbAccountingInformationCodeAndInformation2AreMutuallyInclusive>();
            yield return Container.Resolve<FwbAccountingInformationCodeAndInformation3AreMutuallyInclusive>();
        }
    }
}
