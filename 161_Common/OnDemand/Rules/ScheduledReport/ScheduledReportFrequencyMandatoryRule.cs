/*
 * Requires a scheduled report to have a usable frequency, reporting an Error on edit, commit and
 * send. DoValidation records the entity type, and ErrorMessage puts it before the resource text,
 * so read the message after validating.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.ScheduledReport
{
    /// <summary>
    /// Validation rule to ensure that a schedule report has frequency when it is created
    /// </summary>
    public class ScheduledReportFrequencyMandatoryRule : OnDemandValidationRuleBase<IScheduledReport>
    {
        private string m_EntityType;

        public override string ErrorMessage
        {
            get { return string.Format("{0}: {1}", m_EntityType, Properties.Resources.ScheduledReportFrequencyMandatoryValidationRuleErrorMessage); }
        }

        public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        /// <see cref="IOnDemandValidationRule.DoValidation"/>
        public override bool DoValidation(IScheduledReport objectToValidate, IValidationContext context)
        {
            m_EntityType = ScheduledReportRuleHelper.GetEntityTypeFromScheduleReportType(objectToValidate.ScheduledReportType);
            var frequency = objectToValidate.Frequency;
            if (frequency == ReportFrequencyEnum.NotSet)
                return false;
            // Monthly is matched by equality before the flag test, and it passes only when a day
            // of month is set.
            if (frequency == ReportFrequencyEnum.Monthly)
                return objectToValidate.DayOfMonth != null;
            // Any other value must carry the Weekly flag and compare strictly above Weekly and
            // below Monthly, so a bare Weekly with nothing combined fails, as does any value
            // lacking the Weekly flag.
            return frequency.HasFlag(ReportFrequencyEnum.Weekly) && frequency > ReportFrequencyEnum.Weekly && frequency < ReportFrequencyEnum.Monthly;
        }
    }
}
