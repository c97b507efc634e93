/*
 * Fails a scheduled report unless it is set to be sent by email or written to the file system,
 * reporting an Error on edit, commit and send. DoValidation stores the entity type derived from
 * the report type, and ErrorMessage reads that stored value, so read the message only after
 * DoValidation has run on the same instance.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.ScheduledReport
{
    /// <summary>
    /// Validation rule to ensure that a schedule report has at least email or file system selected
    /// </summary>
    public class ScheduledReportAtLeaseEmailOrFileSystemRequiredRule : OnDemandValidationRuleBase<IScheduledReport>
    {
        /// <summary>
        /// Set on every DoValidation call and null until the first one, so ErrorMessage depends on
        /// the last report validated.
        /// </summary>
        private string m_EntityType;

        public override string ErrorMessage
        {
            get { return string.Format(Properties.Resources.ScheduledReportAtLeaseEmailOrFileSystemRequiredRuleErrorMessage, m_EntityType); }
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
            return objectToValidate.SendAsEmail || objectToValidate.OutputToFileSystem;
        }
    }
}
