/*
 * Supplies on-demand validation rules for an air waybill batch, keyed to the IAirWaybillBatch
 * interface and exposed to both client and server validation, by resolving five batch rule types
 * from the Unity container held by the base class.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybillBatch;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybillBatch
{
    public class AirWaybillBatchRuleProvider : OnDemandValidationRuleProviderBase,
        IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(IAirWaybillBatch);
            }
        }

    public AirWaybillBatchRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

    /// <summary>
    /// As an iterator, this resolves each rule only when enumeration reaches it, in the listed
    /// order, and resolves all of them again on every new enumeration.
    /// </summary>
    protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<AirWaybillBatchCarrierValidationRule>();

            yield return Container.Resolve<AirWaybillBatchFirstAirWaybillValidationRule>();

            yield return Container.Resolve<AirWaybillBatchLastAirWaybillAndNumberIssedValidationRule>();

            yield return Container.Resolve<AirWaybillBatchLastAirWaybillValidationRule>();

            yield return Container.Resolve<AirWaybillBatchLastAwbNumberAndNumberIssuedAreMutallyExclusiveValidationRule>();
        }
    }
}
