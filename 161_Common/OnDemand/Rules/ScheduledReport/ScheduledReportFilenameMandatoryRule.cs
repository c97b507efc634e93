using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.ScheduledReport
{
    /// <summary>
    /// Rule checks that a file name has been specified.
    /// </summary>
    public class ScheduledReportFilenameMandatoryRule : OnDemandValidationRuleBase<IScheduledReport>
    {
        private string m_EntityType;

        /// <summary>
        /// The error message that will be displayed if the validation fails
        /// </summary>
        public override string ErrorMessage
        {
            get { return string.Format("{0}: {1}", m_EntityType, Resources.ScheduledReportFileameMandatoryValidationRuleErrorMessage); }
        }

        /// <summary>
        /// Indicates the seriousness of the problem if the validation fails.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return Validation.ValidationLevel.Error; }
        }

        /// <summary>
        /// List of validation types (edit, commit, etc) to which this rule should be applied.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        /// <summary>
        /// The method that performs the validation
        /// </summary>
        /// <param name="objectToValidate">The object on which the validation will be performed.</param>
        /// <param name="context">Contextual information detailing the specific conditions under 
        /// which validation is being performed (user, application mode, etc). Typically supplied by the application.</param>
        /// <returns>
        /// True if the validation succeeds, false if the validation fails.
        /// </returns>
        public override bool DoValidation(IScheduledReport objectToValidate, IValidationContext context)
        {
            m_EntityType = ScheduledReportRuleHelper.GetEntityTypeFromScheduleReportType(objectToValidate.ScheduledReportType);
            return !string.IsNullOrEmpty(objectToValidate.Filename);
        }
    }
}
