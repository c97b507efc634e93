/*
 * Supplies the on-demand validation rules for exchange rates to client and server consumers,
 * resolving each from the Unity container held by the base class. The rules come in groups:
 * ExchangeRatePseudoRule first, then the mandatory rate code, description and currency checks,
 * then the valid-from/valid-to check, and finally RunExchangeRateBuyingSellingRules.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.JobCosting
{
    public class ExchangeRateRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region Public Properties
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof (IExchangeRate); }
        }
        #endregion

        #region Constructor
        public ExchangeRateRuleProvider(IUnityContainer container)
            :base(container)
        {
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Each rule is resolved only when enumeration reaches it, so a caller that stops early
        /// never resolves the later ones.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<ExchangeRatePseudoRule>();

            yield return Container.Resolve<ExchangeRateMandatoryRateCodeValidationRule>();
            yield return Container.Resolve<ExchangeRateMandatoryDescriptionValidationRule>();
            yield return Container.Resolve<ExchangeRateMandatoryCurrencyValidationRule>();

            yield return Container.Resolve<ExchangeRateValidFromShouldNotBeGreaterThanValidToValidationRule>();

            yield return Container.Resolve<RunExchangeRateBuyingSellingRules>();
        }
        #endregion
    }
}
