/*
 * Supplies the on-demand validation rules for ICrmCpcDefault values, and declares itself as both a
 * client and a server rule provider. GetValidationRules is an iterator, so none of its four rules
 * is resolved from the Unity container until the sequence is enumerated.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Declaration
{
    public class CrmCpcDefaultRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(ICrmCpcDefault); }
        }

        public CrmCpcDefaultRuleProvider(IUnityContainer container)
            : base(container)
        { }

        /// <summary>
        /// Each new enumeration calls Resolve again for every rule. The rules come out in the order
        /// written, so moving a line changes the order callers receive them in.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<CrmCpcDefaultCpcShouldBeCorrectFormatRule>();
            yield return Container.Resolve<CrmCpcDefaultCpcShouldBeInStandingDataRule>();
            yield return Container.Resolve<CrmCpcDefaultSupervisingOfficeIsMandatoryRule>();
            yield return Container.Resolve<CrmCpcDefaultCpcIsMandatoryRule>();
        }
    }
}
