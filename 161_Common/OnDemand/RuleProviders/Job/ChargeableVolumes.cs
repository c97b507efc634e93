/*
 * Supplies the on-demand validation rules for chargeable volumes to client and server consumers
 * alike, resolving each rule from the Unity container held by the base class. The list mixes
 * mandatory-field checks and boundary checks, and ends with RunChargeableDimensionRules, which is
 * yielded like any other rule.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Job;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Job
{
    public class ChargeableVolumeRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region Public Properties
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof (IChargeableVolume); }
        }
        #endregion

        #region Constructor
        public ChargeableVolumeRuleProvider(IUnityContainer container)
            :base(container)
        {
        }
        #endregion
        
        #region Protected Methods
        /// <summary>
        /// This is a lazy iterator, so rules are resolved one at a time as the caller enumerates,
        /// in the order written.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<ChargeableVolumeMandatoryVolumeCodeValidationRule>();
            yield return Container.Resolve<ChargeableVolumeMandatoryVolumeConversionValidationRule>();
            yield return Container.Resolve<ChargeableVolumeMandatoryTotalVolumeValidationRule>();
            yield return Container.Resolve<ChargeableVolumeTotalChargeableWeightBoundryValidationRule>();
            yield return Container.Resolve<ChargeableVolumeTotalVolumeBoundryValidationRule>();

            // This entry is kept apart from the volume checks and yielded last.
            yield return Container.Resolve<RunChargeableDimensionRules>();            
        }
        #endregion
    }
}
