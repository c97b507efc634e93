#region Using Directives

using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill;

using Microsoft.Practices.Unity;

using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybill
{
    /// <summary>
    /// Rule provider capable of providing a set of rules for validating rating details line.
    /// </summary>
    public class RatingDetailLineRuleProvider : OnDemandValidationRuleProviderBase,
        IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Gets the type that this provider will provide rules for.
        /// </summary>
        public override System.Type TypeRulesAreProvidedFor
        {
            get { return typeof (IRatingDetailLine); }
        }

        /// <summary>
        /// Clean constructor so no items are initialised.
        /// </summary>
        /// <param name="container">The unity container with all validation items registered within it.</param>
        public RatingDetailLineRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Returns an enumerable of rules that are required to validate a <see cref="IRatingDetailLine"/>.
        /// </summary>
        /// <returns>An enumerable list of <see cref="IOnDemandValidationRule"/> items.</returns>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<AirWaybillRatingDetailLineChargeMustNotBeLessThanOrEqualTo100000AndNotGreaterThanOrEqualToMinus100000ValidationRule>();
            yield return Container.Resolve<AirWaybillRatingDetailLineChargeMustNotBeZeroValidationRule>();
            yield return Container.Resolve<AirWaybillRatingDetailLineRateAndChargeAreMutuallyExclusiveValidationRule>();
            yield return Container.Resolve<AirWaybillRatingDetailLineRateMustNotBeLessThanOrEqualTo1000AndNotGreaterThanOrEqualToMinus1000ValidationRule>();
            yield return Container.Resolve<AirWaybillRatingDetailLineRateMustNotBeZeroValidationRule>();
            yield return Container.Resolve<AirWaybillTotalChargeAmountCannotBeZeroValidationRule>();
            yield return Container.Resolve<AirWaybillRatingDetailLineRateClassMandatoryValidationRule>();
            yield return Container.Resolve<AirWaybillRatingDetailLineRateClassFormatValidationRule>();
            yield return Container.Resolve<AirWaybillRatingDetailLineChargeableWeightFormatValidationRule>();
            yield return Container.Resolve<AirWaybillRatingLineGrossWeightValueShouldBeWithinBoundaryIfSpecifiedValidationRule>();
            yield return Container.Resolve<AirWaybillRatingLineNumberOfPackagesIfNumericMustBeGreaterThanZeroAndUpto9999IfSpecifiedValidationRule>();
            yield return Container.Resolve<AirWaybillRatingLineNumberOfPackagesIfNonNumericMustBe3UpperAlphaIfSpecifiedValidationRule>();
            yield return Container.Resolve<AirWaybillRatingDetailLineCommodityFormatValidationRule>();
            yield return Container.Resolve<AirWaybillRatingDetailLineCommodityShouldBeFormattedCorrectlyWhenRateClassIsRorSRule>();
            yield return Container.Resolve<AirWaybillRatingDetailLineCommodityShouldBeFormattedCorrectlyWhenRateClassIsCorURule>();
            yield return Container.Resolve<AirWaybillRatingDetailLineCommodityShouldBeFormattedCorrectlyWhenRateClassIsXRule>();
        }
    }
}
