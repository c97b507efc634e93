/*
 * Checks the semicolon-separated recipient list of a scheduled report that is sent by email, and
 * fails with an Error on edit, commit and send if any entry cannot be parsed as a mail address.
 * DoValidation fills this instance's list of bad entries and the entity type, and ErrorMessage
 * joins that list, so read the message after DoValidation and before the next call on the same
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.ScheduledReport
{
    /// <summary>
    /// Validation rule to ensure that a schedule report has correct and valid recipient addresses format
    /// </summary>
    public class ScheduledReportRecipientMustContainValidEmailAddressesRule : OnDemandValidationRuleBase<IScheduledReport>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Cleared and refilled by each DoValidation call that gets past the two early returns.
        /// </summary>
        private readonly IList<string> m_InvalidEmailAddresses = new List<string>();
        private string m_EntityType;

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }

        public override string ErrorMessage
        {
            get { return string.Format("{0}: The following Email address(es) are not valid for Recipient(s): {1}", m_EntityType, string.Join(", ", m_InvalidEmailAddresses)); }
        }

        public override bool DoValidation(IScheduledReport objectToValidate, IValidationContext context)
        {
            // Both early returns pass without updating the stored fields, which ErrorMessage needs
            // only after a failure.
            if (string.IsNullOrEmpty(objectToValidate.EmailRecipients)) return true;
            if (!objectToValidate.SendAsEmail) return true;
            m_EntityType = ScheduledReportRuleHelper.GetEntityTypeFromScheduleReportType(objectToValidate.ScheduledReportType);
            m_InvalidEmailAddresses.Clear();

            var emailAddresses = objectToValidate.EmailRecipients.Split(';');
            foreach (var emailAddress in emailAddresses)
            {
                if (string.IsNullOrEmpty(emailAddress.Trim())) continue;
                try
                {
                    // The MailAddress is built only to parse the entry; a FormatException marks it
                    // invalid, and the untrimmed entry is what gets listed.
                    new MailAddress(emailAddress);
                }
                catch (FormatException ex)
                {
                    Logger.Debug(x => x.Message("Email address {0} is not valid").Exception(ex));
                    m_InvalidEmailAddresses.Add(emailAddress);
                }
            }

            return !m_InvalidEmailAddresses.Any();
        }
    }
}
