/*
 * Provides three validation rules for IFwbFreeText. Each rule is pulled from the Unity container
 * handed to the base constructor and yielded lazily in the order listed.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybill
{
    public class FwbFreeTextRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IFwbFreeText); }
        }

        public FwbFreeTextRuleProvider(IUnityContainer container) : base(container)
        {
        }

        /// <summary>
        /// Because this is an iterator, calling it twice gives two separate sequences. The
        /// container is asked for each rule again on every pass.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<FwbFreeText1LengthValidationRule>();
            yield return Container.Resolve<FwbFreeText2LengthValidationRule>();
            yield return Container.Resolve<FwbFreeText3LengthValidationRule>();
        }
    }
}
