/*
 * Lets the configuration system read repeated processToClose child elements into
 * ProcessToCloseConfigurationElement instances, each identified by its name attribute.
 */
using System;
using System.Configuration;

namespace CYRETIX.Sequoia.Server.Installer.ServiceMetaDataConfiguration
{
    [ConfigurationCollection(typeof(ProcessToCloseConfigurationElement))]
    public class RunningProcessElementCollection : ConfigurationElementCollection
    {
        protected override String ElementName { get { return "processToClose"; } }
        public override ConfigurationElementCollectionType CollectionType { get { return ConfigurationElementCollectionType.BasicMapAlternate; } }
        /// <summary>
        /// The element-name match ignores case, so the XML tag's capitalisation does not matter.
        /// </summary>
        protected override Boolean IsElementName(String elementName) { return elementName.Equals("processToClose", StringComparison.InvariantCultureIgnoreCase); }
        public override Boolean IsReadOnly() { return false; }
        protected override ConfigurationElement CreateNewElement() { return new ProcessToCloseConfigurationElement(); }
        /// <summary>
        /// The process name is the key, so two processToClose elements with the same name share a
        /// key.
        /// </summary>
        protected override Object GetElementKey(ConfigurationElement element) { return ((ProcessToCloseConfigurationElement)(element)).ProcessToCloseName; }
        public ProcessToCloseConfigurationElement this[int idx] { get { return (ProcessToCloseConfigurationElement)BaseGet(idx); } }
    }
}
