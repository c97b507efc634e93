/*
 * Provides the on-demand validation rules for ICrmProduct objects to both client and server
 * validation. It resolves ten rule classes from the Unity container that is passed through to the
 * base class. Resolution happens inside an iterator, so each rule is resolved only when the caller
 * enumerates that far.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Product;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Product
{
    public class ProductRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor => typeof(ICrmProduct);

        public ProductRuleProvider(IUnityContainer container) : base(container) { }

        /// <summary>
        /// The yield order sets the order in which rules are produced. The mandatory code check
        /// comes before the code length check, and the gross-versus-net weight rule comes last.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<ProductCustomerValidationRule>(); 
            yield return Container.Resolve<ProductCodeMandatoryValidationRule>();
            yield return Container.Resolve<ProductCodeLengthValidationRule>();
            yield return Container.Resolve<ProductDescriptionValidationRule>();
            yield return Container.Resolve<ProductCommodityCodeValidationRule>();
            yield return Container.Resolve<ProductCommodityAdditionalCodeValidationRule>();
            yield return Container.Resolve<ProductUnitPriceValidationRule>();
            yield return Container.Resolve<ProductNetWeightValidationRule>();
            yield return Container.Resolve<ProductValuationAdjustmentPercentageValidationRule>();
            yield return Container.Resolve<ProductGrossWeightCannotBeLessThanEnteredNetWeightValidationRule>();
        }
    }
}
