/*
 * Holds one named SMTP setup with a SmtpConfigurationType and two groups of fields. One group is
 * an application client id, a directory tenant id and a client secret value; the other is a host,
 * username, password, domain, port and SSL flag. Nothing here checks which fields a given Type
 * needs.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Email
{
    public class SmtpConfiguration : ISmtpConfiguration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public string Name { get; set; }
        public SmtpConfigurationType Type { get; set; }
        public string ClientSecretValue { get; set; }
        public string ApplicationClientIdentity { get; set; }
        public string DirectoryTenantIdentity { get; set; }
        public string HostAddress { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// Port is a string, so callers must parse it into a number themselves; no range check is
        /// made here.
        /// </summary>
        public string Port { get; set; }
        public string Domain { get; set; }
        public string Password { get; set; }
        public bool UseSsl { get; set; }
    }
}
