/*
 * Collection behind the pageSettings configuration element. The configuration system calls
 * CreateNewElement for each entry it reads and files that entry under its ReportName, so the
 * string indexer finds a report's settings by name and the int indexer finds them by position.
 */
using System;
using System.Configuration;

namespace CYRETIX.Sequoia.Reporting.Common.Configuration
{
    [Serializable]
    [ConfigurationCollection(typeof(PageSettingsConfigurationElement))]
    public class PageSettingsElementCollection : ConfigurationElementCollection
    {
        public PageSettingsConfigurationElement this[int index]
        {
            get
            {
                return (PageSettingsConfigurationElement)BaseGet(index);
            }
        }

        public PageSettingsConfigurationElement this[string key]
        {
            get
            {
                // BaseGet with a key returns null when no entry has that name, and that null is
                // what lets the factories fall back to their defaults.
                return (PageSettingsConfigurationElement) BaseGet(key);
            }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new PageSettingsConfigurationElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((PageSettingsConfigurationElement)element).ReportName;
        }
    }
}
