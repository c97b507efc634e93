/*
 * Defines the gateway's configuration section as two optional child elements: the proxy settings
 * and the badges collection. Both properties read and write through the section's value store
 * under the element names below, which are the tag names used in the file.
 */
using System;
using System.Configuration;

namespace CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration
{
    [Serializable]
    public class GatewaySettingConfigurationSection : ConfigurationSection
    {
        internal const string ProxyConfigurationElementName = "proxyConfiguration";
        internal const string BadgesElementName = "badges";

        [ConfigurationProperty(ProxyConfigurationElementName, IsRequired = false, IsKey = false)]
        public GatewaySettingProxyConfigurationElement ProxyConfiguration
        {
            get { return (GatewaySettingProxyConfigurationElement) this[ProxyConfigurationElementName]; }
            set { this[ProxyConfigurationElementName] = value; }
        }

        /// <summary>
        /// IsRequired is false, so a file with no badges element still loads, giving a section with
        /// no badge entries.
        /// </summary>
        [ConfigurationProperty(BadgesElementName, IsRequired = false, IsKey = false)]
        public BadgeSettingConfigurationElementCollection Badges
        {
            get { return (BadgeSettingConfigurationElementCollection)this[BadgesElementName]; }
            set { this[BadgesElementName] = value; }
        }
    }
}
