/*
 * Exposes a configuration section with three required attributes: an endpoint configuration name,
 * plus the user name and password that the client factory and service client send in each logon
 * request. A missing attribute fails when the section is loaded.
 */
using System.Configuration;

namespace CYRETIX.Sequoia.Api.IntermediaryService
{
    public class ApiIntermediaryConfiguration : ConfigurationSection
    {
        #region Public Properties

        [ConfigurationProperty("endpointConfigurationName", IsRequired = true)]
        public string EndpointConfigurationName
        {
            get
            {
                return (string)this["endpointConfigurationName"];
            }
        }

        [ConfigurationProperty("userName", IsRequired = true)]
        public string UserName
        {
            get
            {
                return (string)this["userName"];
            }
        }

        [ConfigurationProperty("password", IsRequired = true)]
        public string Password
        {
            get
            {
                return (string)this["password"];
            }
        }

        #endregion
    }
}
