// Written for the build (see IEmailConfigurationDataProvider): the SMTP configuration as the data provider reads and saves it.
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface ISmtpConfigurationData
    {
        Guid SmtpConfigurationId { get; set; }

        string Name { get; set; }

        /// <summary>The SmtpConfigurationType, as stored</summary>
        int Type { get; set; }

        string ClientSecretValue { get; set; }

        string ApplicationClientIdentity { get; set; }

        string DirectoryTenantIdentity { get; set; }

        string HostAddress { get; set; }

        string Username { get; set; }

        string Port { get; set; }

        string Domain { get; set; }

        string Password { get; set; }

        bool UseSsl { get; set; }
    }
}
