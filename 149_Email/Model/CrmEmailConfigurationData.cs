namespace CYRETIX.Sequoia.Configuration.Email.Model
{
    using System;

    using Configuration.DataProviders.Domain;

    /// <summary>
    /// Provides a model to transport CRM E-mail configuration data
    /// </summary>
    public class CrmEmailConfigurationData : ICrmEmailConfigurationData
    {
        /// <summary>
        /// Gets or sets the unique identity of the configuration
        /// </summary>
        public Guid CrmEmailConfigurationId { get; set; }

        /// <summary>
        /// Gets or sets the E-mail address as sender
        /// </summary>
        public string SenderEmailAddress { get; set; }

        /// <summary>
        /// Gets or sets Standard body text for emails
        /// </summary>
        public string StandardEmailBodyText { get; set; }

        /// <summary>
        /// Gets or sets the E-mail signature in rich text format
        /// </summary>
        public string EmailSignatureRichText { get; set; }

        /// <summary>
        /// Gets or sets the SMTP configuration details
        /// </summary>
        public ISmtpConfigurationData SmtpConfiguration { get; set; }
    }
}
