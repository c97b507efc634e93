using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybill
{
    public class RatingDetailRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        #region IOnDemandValidationRuleProvider Members

        /// <summary>
        /// Returns the type of the object that the rules created by this provider are for.
        /// </summary>
        /// <returns>Type of the rule target.</returns>
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IRatingDetail); }
        }
        #endregion

        public RatingDetailRuleProvider(IUnityContainer container) : base(container)
        {
        }

        /// <summary>
        /// Retrieves all the validation rules for the IRatingDetail business entity.
        /// </summary>
        /// <returns>List of IOnDemandValidationRule</returns>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<AirWaybillFirstRatingLineMustHaveWeightCodeK>();
            yield return Container.Resolve<AirWaybillFirstRatingLineNumberOfPackagesShouldBeNumericIfSpecifiedValidationRule>();
            yield return Container.Resolve<AirWaybillRatingLineTotalPiecesMustBeSetValidationRule>();
            yield return Container.Resolve<AirWaybillRatingLineTotalGrossWeightMustBeSetValidationRule>();
            yield return Container.Resolve<AirWaybillRatingDetailLinePsuedoRule>();
        }
    }
}
