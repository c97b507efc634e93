/*
 * Declares the configuration section that System.Configuration fills from XML, with an optional
 * proxyConfiguration element and an optional badges collection. Both properties read and write the
 * section's property bag through the base indexer, keyed by the name constants.
 */
using System;
using System.Configuration;

namespace CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration
{
    [Serializable]
    public class GatewaySettingConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Each constant serves as both the attribute's XML name and the indexer key, so renaming
        /// one changes the element name the section expects in the file.
        /// </summary>
        internal const string ProxyConfigurationElementName = "proxyConfiguration";
        internal const string BadgesElementName = "badges";

        [ConfigurationProperty(ProxyConfigurationElementName, IsRequired = false, IsKey = false)]
        public GatewaySettingProxyConfigurationElement ProxyConfiguration
        {
            get { return (GatewaySettingProxyConfigurationElement)base[ProxyConfigurationElementName]; }
            set { base[ProxyConfigurationElementName] = value; }
        }

        [ConfigurationProperty(BadgesElementName, IsRequired = false, IsKey = false)]
        public BadgeSettingConfigurationElementCollection Badges
        {
            get { return (BadgeSettingConfigurationElementCollection)base[BadgesElementName]; }            
            set { base[BadgesElementName] = value; }
        }
    }
}
