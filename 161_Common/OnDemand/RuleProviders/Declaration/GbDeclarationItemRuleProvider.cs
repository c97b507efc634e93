/*
 * Supplies the on-demand validation rules for IGbDeclarationItem values, for both client and
 * server validation. Eight rule types are listed. Four of them concern the item's own fields by
 * name, and four are the Run… rules, also resolved from the container. None is created until the
 * rule sequence is enumerated.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Declaration
{
    public class GbDeclarationItemRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IGbDeclarationItem); }
        }

        public GbDeclarationItemRuleProvider(IUnityContainer container)
            : base(container)
        { }

        /// <summary>
        /// Resolution is lazy and repeats on each enumeration, because Resolve is called inside the
        /// iterator. The output order matches the order written, with the field rules first and the
        /// four Run… rules last.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<CommodityCodeLengthValidationRule>();
            yield return Container.Resolve<CustomsProcedureCodeLengthValidationRule>();
            yield return Container.Resolve<GoodsDescriptionMandatoryValidationRule>();
            yield return Container.Resolve<GoodsDescriptionValidCharactersValidationRule>();
            yield return Container.Resolve<RunDeclarationItemDocumentRules>();
            yield return Container.Resolve<RunDeclarationItemPackageRules>();
            yield return Container.Resolve<RunDeclarationItemPreviousDocumentRules>();
            yield return Container.Resolve<RunDeclarationItemTaxlineRules>();
        }
    }
}
