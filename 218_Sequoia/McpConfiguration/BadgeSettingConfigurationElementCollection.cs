/*
 * Holds the badge elements found under the badges node, creating a
 * BadgeSettingConfigurationElement for each badge child and keying each one by its ChiefRole.
 * Lookup is possible by position or by that key, and entries can be added or removed at runtime
 * because the collection reports itself as writable.
 */
namespace CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration
{
    using System;
    using System.Configuration;

    /// <summary>
    /// AddItemName makes the configuration system treat each child tag named badge as one element
    /// of this collection.
    /// </summary>
    [ConfigurationCollection(typeof(BadgeSettingConfigurationElement), AddItemName = "badge")]
    public class BadgeSettingConfigurationElementCollection : ConfigurationElementCollection
    {
        public new BadgeSettingConfigurationElement this[int index] { get { return (BadgeSettingConfigurationElement)BaseGet(index); } }
        /// <summary>
        /// Lookup by ChiefRole value. BaseGet returns null when no element has that key.
        /// </summary>
        public new BadgeSettingConfigurationElement this[string key] { get { return (BadgeSettingConfigurationElement)BaseGet(key); } }

        protected override ConfigurationElement CreateNewElement()
        {
            return new BadgeSettingConfigurationElement();
        }

        /// <summary>
        /// The key is ChiefRole, matching the element property marked IsKey. Keys must stay
        /// consistent with Remove, which also goes by ChiefRole.
        /// </summary>
        protected override Object GetElementKey(ConfigurationElement element)
        {
            return ((BadgeSettingConfigurationElement)element).ChiefRole;
        }

        public void Add(BadgeSettingConfigurationElement elementToAdd)
        {
            BaseAdd(elementToAdd);
        }

        /// <summary>
        /// Returning false lets Add and Remove change the collection after it has been loaded from
        /// the file.
        /// </summary>
        public override bool IsReadOnly()
        {
            return false;
        }

        public void Remove(BadgeSettingConfigurationElement elementToRemove)
        {
            // A null argument is ignored rather than causing an error.
            if (elementToRemove == null)
            {
                return;
            }

            // Removal is by key, so whichever stored element has the same ChiefRole is removed,
            // even if it is a different instance from the argument.
            BaseRemove(elementToRemove.ChiefRole);
        }
    }
}
