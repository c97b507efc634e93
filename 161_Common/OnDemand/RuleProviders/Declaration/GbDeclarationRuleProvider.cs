/*
 * Lists the on-demand validation rules for IGbDeclaration objects, shared by client-side and
 * server-side validation. The constructor passes the Unity container to the base class.
 * GetValidationRules resolves twelve rules from that container lazily, in a fixed order, each time
 * the sequence is enumerated.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Declaration
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration;
    using Microsoft.Practices.Unity;

    public class GbDeclarationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        public override Type TypeRulesAreProvidedFor { get { return typeof(IGbDeclaration); } }

        public GbDeclarationRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Rules named for mandatory fields, representation and the declarant party come first. The
        /// two Run rules resolved last are the final entries in the sequence, so anything they
        /// contribute follows all the header checks.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<DeclarationTypeMandatoryValidationRule>();
            yield return Container.Resolve<DeclarationUcrMandatoryValidationRule>();
            yield return Container.Resolve<DispatchCountryMandatoryValidationRule>();
            yield return Container.Resolve<DeclarationRepresentationMandatoryValidationRule>();
            yield return Container.Resolve<DeclarationBadgeMandatoryValidationRule>();
            yield return Container.Resolve<DeclarationRepresentationPreventsDeclarantPartyValidationRule>();
            yield return Container.Resolve<DeclarantPartyMandatoryForRepresentationValidationRule>();
            yield return Container.Resolve<DeclarationAirportOfLoadingMandatoryValidationRule>();
            yield return Container.Resolve<DeclarationAirTransportCostsMandatoryValidationRule>();
            yield return Container.Resolve<DeclarationC21MandatorySingleItemValidationRule>();
            yield return Container.Resolve<RunDeclarationHeaderDocumentRules>();
            yield return Container.Resolve<RunDeclarationItemRules>();
        }

    }
}
