using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Email
{
    /// <summary>
    /// Smtp Configuration model
    /// </summary>
    public interface ISmtpConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or Set the Name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Get or Set the Smtp Configuration type
        /// </summary>
        SmtpConfigurationType Type { get; set; }

        /// <summary>
        /// Get or Set the (Oauth) Client Secret Value
        /// </summary>
        string ClientSecretValue { get; set; }

        /// <summary>
        /// Get or Set the (Oauth) Application ClientID
        /// </summary>
        string ApplicationClientIdentity { get; set; }

        /// <summary>
        /// Get or Set the (Oauth) Directory Tenant Identity
        /// </summary>
        string DirectoryTenantIdentity { get; set; }

        /// <summary>
        /// Get or Set the Smpt host address
        /// </summary>
        string HostAddress { get; set; }

        /// <summary>
        /// Get or Set the Smtp username
        /// </summary>
        string Username { get; set; }

        /// <summary>
        /// Get or Set the Smtp communication port
        /// </summary>
        string Port { get; set; }

        /// <summary>
        /// Get or Set the Smtp domain
        /// </summary>
        string Domain { get; set; }

        /// <summary>
        /// Get or Set the Smtp password
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Boolean to determine if SSL should be used in communications with Smtp
        /// </summary>
        bool UseSsl { get; set; }
    }
}
