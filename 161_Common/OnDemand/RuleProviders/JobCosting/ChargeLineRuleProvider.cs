/*
 * Supplies the on-demand validation rules for IChargeLine objects to both client-side and
 * server-side validation, by resolving seven rule classes from a Unity container. The base class
 * learns the target type from TypeRulesAreProvidedFor and gets the rules from GetValidationRules,
 * which resolves them one at a time in the order written.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.JobCosting
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting;

    using Microsoft.Practices.Unity;

    using UnityContainer = Microsoft.Practices.Unity.IUnityContainer;

    public class ChargeLineRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(IChargeLine);
            }
        }

        /// <summary>
        /// The parameter type UnityContainer is the alias for the IUnityContainer interface
        /// declared above, so any container implementation is accepted; the constructor adds
        /// nothing and only forwards it to the base class.
        /// </summary>
        public ChargeLineRuleProvider(UnityContainer container)
            : base(container)
        {
        }

        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<ChargeLineChargeCodeMandatoryRule>();
            yield return this.Container.Resolve<ChargeLineAccrualInformationRule>();
            yield return this.Container.Resolve<ChargeLineSaleInformationRule>();
            yield return this.Container.Resolve<ChargeLineSaleExchangeRateShouldFallWithinASpecificBoundaryValidationRule>();
            yield return this.Container.Resolve<ChargeLineAccrualExchangeRateShouldFallWithinASpecificBoundaryValidationRule>();
            yield return this.Container.Resolve<ChargeLineSaleGbpAmountShouldFallWithinASpecificBoundaryValidationRule>();
            yield return this.Container.Resolve<ChargeLineAccrualGbpAmountShouldFallWithinASpecificBoundaryValidationRule>();
        }
    }
}
