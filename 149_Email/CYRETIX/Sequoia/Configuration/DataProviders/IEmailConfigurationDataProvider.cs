// Written for the build: the e-mail configuration data provider contract that EmailConfigurationService calls and the PetaPoco
// data provider (026) implements; no file of the first commit declares it. It stands here, not in 026, since 026 uses this
// part's model classes.
using System.Collections.Generic;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

namespace CYRETIX.Sequoia.Configuration.DataProviders
{
    /// <summary>
    /// Reads and saves the SMTP configurations and the CRM e-mail configuration
    /// </summary>
    public interface IEmailConfigurationDataProvider
    {
        IList<ISmtpConfigurationData> GetSmtpConfigurations();

        ISmtpConfigurationData GetSmtpConfiguration(string smtpConfigurationName);

        ICrmEmailConfigurationData GetCrmEmailConfiguration();

        ISmtpConfigurationData SaveSmtpConfiguration(ISmtpConfigurationData smtpConfigurationData);

        void SaveCrmEmailConfiguration(ICrmEmailConfigurationData crmEmailConfigurationData);
    }
}
