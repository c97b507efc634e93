/*
 * Holds one process name from the list of running processes to close; the name attribute is
 * required and is the element's key.
 */
using System;
using System.Configuration;

namespace CYRETIX.Sequoia.Server.Installer.ServiceMetaDataConfiguration
{
    public class ProcessToCloseConfigurationElement : ConfigurationElement
    {
        private const string Name = "name";

        [ConfigurationProperty(Name, IsRequired = true, IsKey = true)]
        public String ProcessToCloseName
        {
            get { return ((String)(this[Name])); }
            set { this[Name] = value; }
        }
    }
}
