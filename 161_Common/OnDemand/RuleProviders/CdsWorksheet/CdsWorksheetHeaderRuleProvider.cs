using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsWorksheet;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CdsWorksheet
{
    /// <summary>
    /// Validation rule provider for cds worksheet headers.
    /// </summary>
    public class CdsWorksheetHeaderRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Gets the <see cref="ICdsWorksheetHeader"/> type.
        /// </summary>
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(ICdsWorksheetHeader); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CdsWorksheetHeaderRuleProvider" /> class.
        /// </summary>
        /// <param name="container">The dependency injection container needed for resolving rules.</param>
        public CdsWorksheetHeaderRuleProvider(IUnityContainer container) : base(container) { }

        /// <summary>
        /// Gets the rules for the validation provider.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
           yield return Container.Resolve<CdsWorksheetHeaderCustomerMandatoryRule>();
           yield return Container.Resolve<CdsWorksheetHeaderNetMassBoundaryRule>();
           yield return Container.Resolve<RunCdsWorksheetRowRules>();
        }
    }
}
