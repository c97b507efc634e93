/*
 * Supplies the on-demand validation rules for air waybill addresses to both the client and the
 * server provider interfaces. The sequence holds one rule, which requires the address's FWB data
 * and is drawn from the Unity container.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybill
{
	public class AirWaybillAddressRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
	{
        public AirWaybillAddressRuleProvider(IUnityContainer container)
            : base(container)
        {
        }
		
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IAirWaybillAddress); }
        }
		
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
		{
			// Nothing is taken from the container until enumeration reaches this yield. Each new
			// enumeration of the sequence resolves the rule again.
			yield return Container.Resolve<AirWaybillAddressFwbDataIsMandatoryRule>();
		}
	}
}
