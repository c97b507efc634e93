namespace CYRETIX.Sequoia.Common.Domain.Entities.Email
{
    /// <summary>
    /// Email Configuration model
    /// </summary>
    public interface ICrmEmailConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or Set the Sender Email Address
        /// </summary>
        string SenderEmailAddress { get; set; }

        /// <summary>
        /// Get or Set the Standard Email Body Text
        /// </summary>
        string StandardEmailBodyText { get; set; }

        /// <summary>
        /// Get or Set the Email Signature (in rich text format)
        /// </summary>
        string EmailSignatureRichText { get; set; }

        /// <summary>
        /// Get or Set the associated Smpt Configuration
        /// </summary>
        ISmtpConfiguration SmtpConfiguration { get; set; }
    }
}
