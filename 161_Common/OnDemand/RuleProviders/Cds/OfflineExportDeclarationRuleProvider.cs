namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.Cds
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// Offline Export Declaration Rule Provider.
    /// </summary>
    public class OfflineExportDeclarationRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OfflineExportDeclarationRuleProvider" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public OfflineExportDeclarationRuleProvider(IUnityContainer container)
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
                return typeof(ICdsOfflineExportDeclaration);
            }
        }

        /// <summary>
        /// Gets the <see cref="IOnDemandValidationRule" />s that make up the full domain class.
        /// </summary>
        /// <returns>A <see cref="IEnumerable{T}" />, where T is <see cref="IOnDemandValidationRule" />.</returns>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<OfflineExportDeclarationUcrMandatoryValidationRule>();
        }
    }
}
