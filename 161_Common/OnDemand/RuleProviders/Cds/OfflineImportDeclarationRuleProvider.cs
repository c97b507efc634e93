using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Cds
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds;

    /// <summary>
    /// Offline Import Declaration Rule Provider.
    /// </summary>
    public class OfflineImportDeclarationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OfflineImportDeclarationRuleProvider" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public OfflineImportDeclarationRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Gets the <see cref="Type" /> onto which the rules exposed by this provider will be attached.
        /// </summary>
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(ICdsOfflineImportDeclaration);
            }
        }

        /// <summary>
        /// Gets the <see cref="IOnDemandValidationRule" />s that make up the full domain class.
        /// </summary>
        /// <returns>A <see cref="IEnumerable{T}" />, where T is <see cref="IOnDemandValidationRule" />.</returns>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<OfflineImportDeclarationTypeMandatoryValidationRule>();
            yield return this.Container.Resolve<OfflineImportMovementReferenceNumberMandatoryValidationRule>();
            yield return this.Container.Resolve<OfflineImportDeclarationAcceptanceDateMandatoryValidationRule>();
            yield return this.Container.Resolve<OfflineImportDeclarationCustomsProcedureCodeMandatoryValidationRule>();
            yield return this.Container.Resolve<OfflineImportDeclarationAuthorisedTraderMandatoryForCfspValidationRule>();
            yield return this.Container.Resolve<OfflineImportDeclarationAgentBranchReferenceMandatoryValidationRule>();
        }
    }
}
