/*
 * Defines the configuration section that groups an optional proxy element with an optional badges
 * collection. Each property reads and writes through the base indexer, keyed by the element-name
 * constants below, which are also the XML element names.
 */
namespace CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration
{
    using System;
    using System.Configuration;

    [Serializable]
    public class GatewaySettingConfigurationSection : ConfigurationSection
    {
        internal const string ProxyConfigurationElementName = "proxyConfiguration";
        internal const string BadgesElementName = "badges";

        /// <summary>
        /// Optional, so a section without a proxyConfiguration element still loads.
        /// </summary>
        [ConfigurationProperty(ProxyConfigurationElementName, IsRequired = false, IsKey = false)]
        public GatewaySettingProxyConfigurationElement ProxyConfiguration
        {
            get
            {
                return (GatewaySettingProxyConfigurationElement)this[ProxyConfigurationElementName];
            }
            set
            {
                this[ProxyConfigurationElementName] = value;
            }
        }

        /// <summary>
        /// Optional. The badges child holds BadgeSettingConfigurationElementCollection entries,
        /// each keyed by ChiefRole.
        /// </summary>
        [ConfigurationProperty(BadgesElementName, IsRequired = false, IsKey = false)]
        public BadgeSettingConfigurationElementCollection Badges
        {
            get
            {
                return (BadgeSettingConfigurationElementCollection)this[BadgesElementName];
            }
            set
            {
                this[BadgesElementName] = value;
            }
        }
    }
}
