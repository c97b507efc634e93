/*
 * Holds the badge entries of the section, keyed by each element's ChiefRole, and lets code add and
 * remove entries at run time.
 */
using System.Configuration;

namespace CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration
{
    /// <summary>
    /// AddItemName makes each entry a "badge" child element inside the collection's own element.
    /// </summary>
    [ConfigurationCollection(typeof(BadgeSettingConfigurationElement), AddItemName = "badge")]
    public class BadgeSettingConfigurationElementCollection : ConfigurationElementCollection
    {
        public BadgeSettingConfigurationElement this[int index]
        {
            get { return (BadgeSettingConfigurationElement)BaseGet(index); }
        }

        /// <summary>
        /// Hides the base indexer, which takes a property name, so a string passed here is treated
        /// as a ChiefRole. An unknown key gives null.
        /// </summary>
        public new BadgeSettingConfigurationElement this[string key]
        {
            get { return (BadgeSettingConfigurationElement)BaseGet(key); }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new BadgeSettingConfigurationElement();
        }
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((BadgeSettingConfigurationElement)element).ChiefRole;
        }

        public void Add(BadgeSettingConfigurationElement elementToAdd)
        {
            BaseAdd(elementToAdd);
        }

        /// <summary>
        /// Returning false lets Add and Remove change the collection after it has been loaded.
        /// </summary>
        public override bool IsReadOnly()
        {
            return false;
        }

        public void Remove(BadgeSettingConfigurationElement elementToRemove)
        {
            // A null argument is ignored. Removal goes by ChiefRole, so any entry with that key is
            // removed, not only this instance.
            if (elementToRemove != null)
            {
                BaseRemove(elementToRemove.ChiefRole);
            }
        }
    }
}
