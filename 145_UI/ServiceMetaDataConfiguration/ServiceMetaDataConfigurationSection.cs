/*
 * Top-level configuration section that ties together the installed-service list and the list of
 * processes to close. Both child collections are required when the section is read.
 */
using System;
using System.Configuration;

namespace CYRETIX.Sequoia.Server.Installer.ServiceMetaDataConfiguration
{
    [Serializable]
    public class ServiceMetaDataConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// The string "installedServiceNames" is both the XML element name and the indexer key, so
        /// the two must stay identical.
        /// </summary>
        [ConfigurationProperty("installedServiceNames", IsRequired = true, IsKey = true)]
        public InstalledServiceNameConfigurationElementCollection InstalledServiceNames
        {
            get { return (InstalledServiceNameConfigurationElementCollection)(base["installedServiceNames"]); }
            set { base["installedServiceNames"] = value; }
        }

        [ConfigurationProperty("runningProcessesToClose", IsRequired = true, IsKey = true)]
        public RunningProcessElementCollection RunningProcessesToClose
        {
            get { return (RunningProcessElementCollection)(base["runningProcessesToClose"]); }
            set { base["runningProcessesToClose"] = value; }
        }
    }
}
