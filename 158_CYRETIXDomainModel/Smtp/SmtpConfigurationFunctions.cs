/*
 * Builds an SMTP mail client configuration from a stored email configuration and checks stored
 * SMTP settings for completeness. Basic settings map to a server, parsed port, username, decrypted
 * password, SSL flag and domain. Any other type maps to client id, username, secret and tenant id.
 * Each result is a SmtpMailClientConfiguration exposed as ISmtpMailClientConfiguration through
 * ImpromptuInterface's ActLike. Creation does not run the validity check itself.
 */
using CYRETIX.Common.Email.Smtp;
using CYRETIX.Common.Encryption;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using ImpromptuInterface;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Smtp
{
    public class SmtpConfigurationFunctions
    {
        public ISmtpMailClientConfiguration CreateSmtpMailClientConfiguration(ICrmEmailConfiguration emailConfiguration)
        {
            // A missing configuration or missing SMTP settings yields null rather than an object.
            if (emailConfiguration?.SmtpConfiguration == null) return null;
            if (emailConfiguration.SmtpConfiguration.Type == Enum.SmtpConfigurationType.Basic)
                return new SmtpMailClientConfiguration()
                {
                    MailServer = emailConfiguration.SmtpConfiguration.HostAddress,
                    Port = GetPort(emailConfiguration.SmtpConfiguration.Port),
                    UserName = emailConfiguration.SmtpConfiguration.Username,
                    Password = GetPassword(emailConfiguration.SmtpConfiguration.Password),
                    EnableSsl = emailConfiguration.SmtpConfiguration.UseSsl,
                    Domain = emailConfiguration.SmtpConfiguration.Domain,
                }.ActLike<ISmtpMailClientConfiguration>();
            // Reached for every non-Basic type, including values that IsSmtpConfigurationValid
            // would reject.
            return new SmtpMailClientConfiguration()
            {
                ClientId = emailConfiguration.SmtpConfiguration.ApplicationClientIdentity,
                UserName = emailConfiguration.SmtpConfiguration.Username,
                Key = emailConfiguration.SmtpConfiguration.ClientSecretValue,
                TenantId = emailConfiguration.SmtpConfiguration.DirectoryTenantIdentity
            }.ActLike<ISmtpMailClientConfiguration>();
        }

        /// <summary>
        /// Basic needs host and port text, though the port does not have to parse.
        /// AzureActiveDirectory needs tenant, username, client id and secret. Null or any other
        /// type is invalid.
        /// </summary>
        public bool IsSmtpConfigurationValid(ISmtpConfiguration smtpConfiguration)
        {
            if (smtpConfiguration == null) return false;
            if (smtpConfiguration.Type == Enum.SmtpConfigurationType.Basic)
            {
                return !string.IsNullOrEmpty(smtpConfiguration.HostAddress) &&
                       !string.IsNullOrEmpty(smtpConfiguration.Port);
            }

            if (smtpConfiguration.Type == Enum.SmtpConfigurationType.AzureActiveDirectory)
            {
                return !string.IsNullOrEmpty(smtpConfiguration.DirectoryTenantIdentity) &&
                       !string.IsNullOrEmpty(smtpConfiguration.Username) &&
                       !string.IsNullOrEmpty(smtpConfiguration.ApplicationClientIdentity) &&
                       !string.IsNullOrEmpty(smtpConfiguration.ClientSecretValue);
            }
            return false;
        }

        /// <summary>
        /// Stored passwords are DES-decrypted, and null or empty ones pass through unchanged.
        /// </summary>
        private static string GetPassword(string password)
        {
            if (!string.IsNullOrEmpty(password))
            {
                var desEncryption = new DesEncryption();
                return desEncryption.Decrypt(password);
            }

            return password;
        }

        /// <summary>
        /// Returns -1 for a missing or unparsable port, so "587" gives 587 and "smtp" gives -1.
        /// </summary>
        private int GetPort(string emailConfigurationPort)
        {
            if (string.IsNullOrEmpty(emailConfigurationPort)) 
                return -1;
            if (int.TryParse(emailConfigurationPort, out var portNumber))
                return portNumber;
            return -1;
        }
    }
}
