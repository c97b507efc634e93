/*
 * Returns six validation rules for ISignatureDetail, each resolved from the Unity container that
 * the constructor passes to the base class. The GetValidationRules iterator produces the rules
 * lazily in the order written. The class is declared as both a client and a server provider.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.AirWaybill
{
    public class SignatureRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(ISignatureDetail); }
        }

        public SignatureRuleProvider(IUnityContainer container) : base(container)
        {
        }

        /// <summary>
        /// If a rule cannot be resolved, the error is raised during enumeration, after the rules
        /// yielded before it have already been handed out.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<AirWaybillSignatureCarrierDateMustBeUpperCaseValidationRule>();
            yield return Container.Resolve<AirWaybillSignatureShippersCertificationMustBeUpperCaseValidationRule>();
            yield return Container.Resolve<AirWaybillSignaturePlaceMustBeUpperCaseValidationRule>();
            yield return Container.Resolve<AirWaybillSignatureSignedByMustBeUpperCaseValidationRule>();
            yield return Container.Resolve<FwbDateIsMandatoryRule>();
            yield return Container.Resolve<FwbPlaceIsMandatoryRule>();
        }
    }
}
