/*
 * Maps the "badges" part of the gateway configuration section to a collection of badge elements,
 * each written as a "badge" child, beside an optional proxy element. The collection creates
 * BadgeSettingConfigurationElement instances for the configuration system and identifies each
 * entry by its BadgeCode, so indexing by string, Add and Remove all work in terms of that code.
 */
namespace CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration
{
    using System;
    using System.Configuration;
    using System.Linq.Expressions;
    using CYRETIX.Common;


    /// <summary>
    /// AddItemName makes each entry appear in the file as a badge element inside the badges
    /// element.
    /// </summary>
    [ConfigurationCollection(typeof(BadgeSettingConfigurationElement), AddItemName = "badge")]
    public class BadgeSettingConfigurationElementCollection 
        : ConfigurationElementCollection
    {
        public BadgeSettingConfigurationElement this[int index]
        {
            get
            {
                return (BadgeSettingConfigurationElement)this.BaseGet(index);
            }
        }
        /// <summary>
        /// Hides the inherited indexer, which looks up attributes by name, so this one looks up an
        /// entry by its collection key, the BadgeCode. BaseGet returns null when no entry has that
        /// code.
        /// </summary>
        public new BadgeSettingConfigurationElement this[string key]
        {
            get
            {
                return (BadgeSettingConfigurationElement)base.BaseGet(key);
            }
        }
        protected override ConfigurationElement CreateNewElement()
        {
            return new BadgeSettingConfigurationElement();
        }
        /// <summary>
        /// The key is BadgeCode, so the lookup by string and Remove both match on badge code.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((BadgeSettingConfigurationElement) element).BadgeCode;
        }
        public void Add(BadgeSettingConfigurationElement elementToAdd)
        {
            BaseAdd(elementToAdd);
        }
        /// <summary>
        /// Returning false stops BaseAdd and BaseRemove from refusing to change the collection as
        /// read-only.
        /// </summary>
        public override bool IsReadOnly()
        {
            return false;
        }
        /// <summary>
        /// A null argument does nothing. Removal goes by BadgeCode, so it removes whichever entry
        /// has that code, even if it is a different instance.
        /// </summary>
        public void Remove(BadgeSettingConfigurationElement elementToRemove)
        {
            if (elementToRemove != null)
            {
                BaseRemove(elementToRemove.BadgeCode);
            }
        }
    }

    [Serializable]
    public class GatewaySettingConfigurationSection
        : ConfigurationSection
    {
        internal const string ProxyConfigurationElementName = "proxyConfiguration";
        internal const string BadgesElementName = "badges";

        [ConfigurationProperty(ProxyConfigurationElementName, IsRequired = false, IsKey = false)]
        public GatewaySettingProxyConfigurationElement ProxyConfiguration
        {
            get
            {
                return (GatewaySettingProxyConfigurationElement)base[ProxyConfigurationElementName];
            }
            set
            {
                base[ProxyConfigurationElementName] = value;
            }
        }
        [ConfigurationProperty(BadgesElementName, IsRequired = false, IsKey = false)]
        public BadgeSettingConfigurationElementCollection Badges
        {
            get
            {
                return (BadgeSettingConfigurationElementCollection)base[BadgesElementName];
            }
            set
            {
                base[BadgesElementName] = value;
            }
        }
    }
}
