// Written for the build: the SMTP configuration model beside CrmEmailConfigurationData, which Extensions.ToData and the PetaPoco
// data provider (026) create; no file of the first commit declares it.
namespace CYRETIX.Sequoia.Configuration.Email.Model
{
    using System;

    using Configuration.DataProviders.Domain;

    /// <summary>
    /// Provides a model to transport SMTP configuration data
    /// </summary>
    public class SmtpConfigurationData : ISmtpConfigurationData
    {
        public Guid SmtpConfigurationId { get; set; }

        public string Name { get; set; }

        public int Type { get; set; }

        public string ClientSecretValue { get; set; }

        public string ApplicationClientIdentity { get; set; }

        public string DirectoryTenantIdentity { get; set; }

        public string HostAddress { get; set; }

        public string Username { get; set; }

        public string Port { get; set; }

        public string Domain { get; set; }

        public string Password { get; set; }

        public bool UseSsl { get; set; }
    }
}
