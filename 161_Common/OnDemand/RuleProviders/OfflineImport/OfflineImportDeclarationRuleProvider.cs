/*
 * Lists the on-demand validation rules that are checked against IOfflineImportDeclaration objects,
 * for both client-side and server-side validation. The base class receives the Unity container.
 * GetValidationRules resolves each rule from that container as the returned sequence is
 * enumerated, so rules are resolved lazily and Resolve is called again on every pass.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.OfflineImport;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.OfflineImportEditor;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.OfflineImport
{
    public class OfflineImportDeclarationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Marks the interface IOfflineImportDeclaration, rather than a concrete class, as the type
        /// these rules apply to.
        /// </summary>
        public override Type TypeRulesAreProvidedFor => typeof(IOfflineImportDeclaration);

        public OfflineImportDeclarationRuleProvider(IUnityContainer container) : base(container) { }

        /// <summary>
        /// The rules come from two imported namespaces. The value rules for dates, UCR and entry
        /// fields are yielded before the matching Mandatory rules, and callers receive the rules in
        /// this yield order.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<AcceptanceDateValidationRule>();
            yield return Container.Resolve<DateOfEntryValidationRule>();
            yield return Container.Resolve<DeclarationUcrPartNumberValidationRule>();
            yield return Container.Resolve<DeclarationUcrValidationRule>();
            yield return Container.Resolve<EntryEpuNumberValidationRule>();
            yield return Container.Resolve<EntryNumberValidationRule>();
            yield return Container.Resolve<DateOfEntryMandatoryValidationRule>();
            yield return Container.Resolve<AcceptanceDateMandatoryValidationRule>();
            yield return Container.Resolve<DeclarationUcrMandatoryValidationRule>();
            yield return Container.Resolve<EntryEpuNumberMandatoryValidationRule>();
            yield return Container.Resolve<EntryNumberMandatoryValidationRule>();
            yield return Container.Resolve<CpcCodeMandatoryValidationRule>();
            yield return Container.Resolve<DeclarationTypeMandatoryValidationRule>();
            yield return Container.Resolve<AuthorisedTraderIsRequiredRule>();
            yield return Container.Resolve<JobIsMandatoryForIntoWarehouseDeclarationValidationRule>();
        }
    }
}
