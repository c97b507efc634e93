using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.ScheduledReport;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.RuleProviders.ScheduledReport
{
    /// <summary>
    /// Validation rule provider for scheduled reports.
    /// </summary>
    public class ScheduledReportRuleProvider : OnDemandValidationRuleProviderBase, IOnDemandClientValidationRuleProvider, IOnDemandServerValidationRuleProvider
    {
        /// <summary>
        /// Gets the <see cref="IScheduledReport"/> type.
        /// </summary>
        public override Type TypeRulesAreProvidedFor
        {
            get { return typeof(IScheduledReport); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScheduledReportRuleProvider" /> class.
        /// </summary>
        /// <param name="container">The dependency injection container needed for resolving rules.</param>
        public ScheduledReportRuleProvider(IUnityContainer container) : base(container) { }

        /// <summary>
        /// Gets the rules for the validation provider.
        /// </summary>
        protected override IEnumerable<IOnDemandValidationRule> GetValidationRules()
        {
            yield return Container.Resolve<ScheduledReportFrequencyMandatoryRule>();
            yield return Container.Resolve<ScheduledReportFilenameMandatoryRule>();
            yield return Container.Resolve<ScheduledReportEmailSubjectMandatoryRule>();
            yield return Container.Resolve<ScheduledReportEmailRecipientMandatoryRule>();
            yield return Container.Resolve<ScheduledReportRecipientMustContainValidEmailAddressesRule>();
            yield return Container.Resolve<ScheduledReportStartDateMandatoryRule>();
            yield return Container.Resolve<ScheduledReportAtLeaseEmailOrFileSystemRequiredRule>();
        }
    }
}
