/*
 * Supplies the eight on-demand validation rules for INctsProfileFallback objects. The rules are
 * resolved lazily from the base class's Unity container as GetValidationRules is enumerated. They
 * come in three groups: five mandatory-field rules, two integer checks on the serial numbers, and
 * a final comparison between the end and next serial numbers.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.NctsFallback;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Ncts
{
    public class NctsFallbackRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(INctsProfileFallback); }
        }

        public NctsFallbackRuleProvider(Microsoft.Practices.Unity.IUnityContainer container)
            : base(container)
        {
        }

        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            // The five mandatory rules cover the authorisation number, both serial numbers, the
            // guarantee type and the guarantee reference.
            yield return Container.Resolve<NctsFallbackBusinessContinuityAuthNumberMandatoryValidationRule>();
            yield return Container.Resolve<NctsFallbackNextSerialNoMandatoryValidationRule>();
            yield return Container.Resolve<NctsFallbackEndSerialNoMandatoryValidationRule>();
            yield return Container.Resolve<NctsFallbackGuaranteeTypeMandatoryValidationRule>();
            yield return Container.Resolve<NctsFallbackGuaranteeReferenceMandatoryValidationRule>();
            yield return Container.Resolve<NctsFallbackNextSerialNoIntegerValidationRule>();
            yield return Container.Resolve<NctsFallbackEndSerialNoIntegerValidationRule>();
            // This comparison comes after the integer checks on both serial numbers. The iterator
            // yields it even when those checks would fail, so any skipping of later rules is up to
            // the caller.
            yield return Container.Resolve<NctsFallbackEndSerialNoLessThanNextSerialNoValidationRule>();
        }
    }
}
