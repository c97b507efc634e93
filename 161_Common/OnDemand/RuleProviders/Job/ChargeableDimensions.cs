/*
 * Supplies the on-demand validation rules for chargeable dimensions, with one list shared by
 * client and server consumers. Rules come from the Unity container given to the base class.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Job;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Job
{
    public class ChargeableDimensionRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region Public Properties
        /// <summary>
        /// Reports the entity type this provider's rule list is for.
        /// </summary>
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IChargeableDimension); }
        }
        #endregion

        #region Constructor
        public ChargeableDimensionRuleProvider(IUnityContainer container)
            : base(container)
        {
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Rules are resolved lazily, one per enumeration step: number of pieces first, then
        /// length, width and height. Each new enumeration resolves them again.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<ChargeableDimensionMandatoryNumberOfPiecesValidationRule>();
            yield return Container.Resolve<ChargeableDimensionMandatoryLengthValidationRule>();
            yield return Container.Resolve<ChargeableDimensionMandatoryWidthValidationRule>();
            yield return Container.Resolve<ChargeableDimensionMandatoryHeightValidationRule>();
        }
        #endregion
    }
}
