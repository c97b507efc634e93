/*
 * Declares the calls a client uses to read and save email settings: SMTP configurations, listed or
 * fetched one at a time by name, and one CRM email configuration read and saved without a key.
 */
using System.Collections.Generic;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    /// <summary>
    /// Wrapper for the client. Each method wraps a client call.
    /// </summary>
    public interface IEmailConfigurationServiceClient : IServiceClient
    {
        IList<ISmtpConfiguration> GetSmtpConfigurations();
        ISmtpConfiguration GetSmtpConfiguration(string smtpConfigurationName);
        ICrmEmailConfiguration GetCrmEmailConfiguration();
        void SaveCrmEmailConfiguration(ICrmEmailConfiguration emailConfiguration);
        /// <summary>
        /// Unlike SaveCrmEmailConfiguration, this save hands back an ISmtpConfiguration.
        /// </summary>
        ISmtpConfiguration SaveSmtpConfiguration(ISmtpConfiguration smtpConfiguration);
    }
}
