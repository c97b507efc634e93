using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.CrmEmailReport
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CrmEmailReport;

    /// <summary>
    /// Provider for CRM email reports
    /// </summary>
    public class CrmEmailReportRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Gets the <see cref="Type" /> onto which the rules exposed by this provider will be attached.
        /// </summary>
        public override Type TypeRulesAreProvidedFor
        {
            get
            {
                return typeof(ICrmEmailReport);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrmEmailReportRuleProvider" /> class.
        /// </summary>
        /// <param name="container">
        /// The unity container.
        /// </param>
        public CrmEmailReportRuleProvider(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Gets the <see cref="IOnDemandValidationRule" />s that make up the full domain class.
        /// </summary>
        /// <returns>
        /// A <see cref="IEnumerable{T}" />, where T is <see cref="IOnDemandValidationRule" />.
        /// </returns>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return this.Container.Resolve<EmailToMandatoryRule>();
            yield return this.Container.Resolve<AtLeastOneReportRequiredRule>();
            yield return this.Container.Resolve<EmailToMustContainValidEmailAddressesRule>();
            yield return this.Container.Resolve<CarbonCopyMustContainValidEmailAddressesRule>();
            yield return this.Container.Resolve<BlindCarbonCopyMustContainValidEmailAddressesRule>();
        }
    }
}
