/*
 * Supplies the validation rules for barcode label objects. TypeRulesAreProvidedFor names the
 * entity interface the rules apply to, and GetValidationRules pulls each rule from the Unity
 * container that the constructor hands to the base class.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.BarCodeLabel;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.BarCodeLabel
{
    public class BarCodeLabelRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(IBarcodeLabel);
            }
        }

        public BarCodeLabelRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// This is an iterator, so each rule is resolved only when the caller reaches it, and is
        /// resolved again on every new enumeration.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<BarCodeLabelNumberOfLabelsMustBeGreaterThanZeroRule>();
            yield return this.Container.Resolve<BarCodeLabelNumberOfCopiesMustBeGreaterThanZeroRule>();
        }
    }
}
