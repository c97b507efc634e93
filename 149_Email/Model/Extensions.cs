/*
 * Maps email settings in both directions between stored data records and domain entities, covering
 * SMTP server settings and CRM email configurations. Going to the domain, the entities provider
 * creates each entity from the record's identifier, and the remaining properties are then copied
 * onto it. Going back to data, new record objects are built with object initializers. The CRM
 * mapping calls the SMTP mapping for its nested SMTP configuration in both directions.
 */
namespace CYRETIX.Sequoia.Configuration.Email.Model
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Email;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

    /// <summary>
    /// Provides extensions to perform domain mapping
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// The provider-created entity gets every other field copied one by one, so a property
        /// added to both types must also be added here and in the SMTP ToData, or it will not
        /// survive a round trip.
        /// </summary>
        internal static ISmtpConfiguration ToDomain(this ISmtpConfigurationData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var smtpConfigurationDomain = domainEntitiesProvider.CreateSequoiaEntity<ISmtpConfiguration>(data.SmtpConfigurationId);

            smtpConfigurationDomain.Username = data.Username;
            smtpConfigurationDomain.HostAddress = data.HostAddress;
            smtpConfigurationDomain.Password = data.Password;
            smtpConfigurationDomain.Port = data.Port;
            smtpConfigurationDomain.ClientSecretValue = data.ClientSecretValue;
            smtpConfigurationDomain.ApplicationClientIdentity = data.ApplicationClientIdentity;
            smtpConfigurationDomain.UseSsl = data.UseSsl;
            smtpConfigurationDomain.Domain = data.Domain;
            smtpConfigurationDomain.DirectoryTenantIdentity = data.DirectoryTenantIdentity;
            smtpConfigurationDomain.Name = data.Name;
            // The enum is converted by numeric value, so a stored 3 becomes the enum value 3
            // whether or not a named member has that value, and ToData turns it back into 3.
            smtpConfigurationDomain.Type = (Common.Domain.Enum.SmtpConfigurationType)data.Type;

            return smtpConfigurationDomain;
        }

        internal static ICrmEmailConfiguration ToDomain(this ICrmEmailConfigurationData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var emailConfigurationDomain = domainEntitiesProvider.CreateSequoiaEntity<ICrmEmailConfiguration>(data.CrmEmailConfigurationId);

            emailConfigurationDomain.SenderEmailAddress = data.SenderEmailAddress;
            emailConfigurationDomain.StandardEmailBodyText = data.StandardEmailBodyText;
            emailConfigurationDomain.EmailSignatureRichText = data.EmailSignatureRichText;
            // With no stored SMTP configuration, the domain property is not assigned and keeps
            // whatever value the provider gave the new entity.
            if (data.SmtpConfiguration != null)
            {
                emailConfigurationDomain.SmtpConfiguration = data.SmtpConfiguration.ToDomain(domainEntitiesProvider);
            }

            return emailConfigurationDomain;
        }

        internal static ICrmEmailConfigurationData ToData(this ICrmEmailConfiguration domain)
        {
            // Builds a fresh record, and the nested SMTP configuration goes through the SMTP
            // ToData below, with null kept as null.
            return new CrmEmailConfigurationData
                       {
                           CrmEmailConfigurationId = domain.Id,
                           SenderEmailAddress = domain.SenderEmailAddress,
                           StandardEmailBodyText = domain.StandardEmailBodyText,
                           EmailSignatureRichText = domain.EmailSignatureRichText,
                           SmtpConfiguration = domain.SmtpConfiguration != null ? domain.SmtpConfiguration.ToData() : null
                       };
        }

        internal static ISmtpConfigurationData ToData(this ISmtpConfiguration domain)
        {
            return new SmtpConfigurationData
                       {
                           SmtpConfigurationId = domain.Id,
                           HostAddress = domain.HostAddress,
                           Password = domain.Password,
                           Port = domain.Port,
                           UseSsl = domain.UseSsl,
                           Username = domain.Username,
                           Domain = domain.Domain,
                           Name = domain.Name,
                           ClientSecretValue = domain.ClientSecretValue,
                           ApplicationClientIdentity = domain.ApplicationClientIdentity,
                           DirectoryTenantIdentity = domain.DirectoryTenantIdentity,
                           Type = (int)domain.Type
                       };
        }
    }
}
