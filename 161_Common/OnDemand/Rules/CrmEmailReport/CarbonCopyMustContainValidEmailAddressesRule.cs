namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CrmEmailReport
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Net.Mail;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

    /// <summary>
    /// A rule to verify that email addresses in the carbon copy field conform to a specific style.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [ValidationDomainObject("ICrmEmailReport")]
    [SingleActivation]
    public class CarbonCopyMustContainValidEmailAddressesRule : OnDemandValidationRuleBase<ICrmEmailReport>
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IList<string> m_InvalidEmailAddresses = new List<string>();

        /// <summary>
        /// The validation type the rule is applicable for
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
        /// The validation level of the rule
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <summary>
        /// The Error Message describing the failure
        /// </summary>
        public override string ErrorMessage
        {
            get { return string.Format("The following Email address(es) are not valid for carbon copy: {0}", string.Join(", ", m_InvalidEmailAddresses)); }
        }

        /// <summary>
        /// Performs the validation
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// Validation result
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Exceptions are logged and swallowed so validation will continue.")]
        public override bool DoValidation(ICrmEmailReport objectToValidate, IValidationContext context)
        {
            if (string.IsNullOrEmpty(objectToValidate.CarbonCopy))
            {
                return true;
            }

            m_InvalidEmailAddresses.Clear();
            foreach (string emailAddress in objectToValidate.CarbonCopy.Split(';'))
            {
                string emailToValidate = emailAddress?.Trim();
                if(string.IsNullOrEmpty(emailToValidate))
                {
                    continue;
                }
                try
                {
                    MailAddress toEmail = new MailAddress(emailAddress);
                }
                catch (FormatException ex)
                {
                    Logger.Debug(x => x.Message("Email address {0} is not valid", emailToValidate).Exception(ex));
                    m_InvalidEmailAddresses.Add(emailToValidate);
                }
            }

            return !m_InvalidEmailAddresses.Any();
        }
    }
}
