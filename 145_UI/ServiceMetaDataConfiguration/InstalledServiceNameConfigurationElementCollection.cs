/*
 * Lets the configuration system read repeated installedServiceName child elements, building one
 * InstalledServiceNameConfigurationElement for each and identifying each by its name attribute.
 */
using System.Configuration;

namespace CYRETIX.Sequoia.Server.Installer.ServiceMetaDataConfiguration
{
    [ConfigurationCollection(typeof(InstalledServiceNameConfigurationElement))]
    public class InstalledServiceNameConfigurationElementCollection : ConfigurationElementCollection
    {
        protected override string ElementName { get { return "installedServiceName"; } }
        /// <summary>
        /// BasicMapAlternate means entries appear directly as installedServiceName tags, with no
        /// add, remove or clear tags.
        /// </summary>
        public override ConfigurationElementCollectionType CollectionType { get { return ConfigurationElementCollectionType.BasicMapAlternate; } }
        /// <summary>
        /// The tag match ignores case, so "InstalledServiceName" in the XML is also accepted.
        /// </summary>
        protected override bool IsElementName(string elementName) { return elementName.Equals("installedServiceName", System.StringComparison.InvariantCultureIgnoreCase); }
        public override bool IsReadOnly() { return false; }
        protected override ConfigurationElement CreateNewElement() { return new InstalledServiceNameConfigurationElement(); }
        /// <summary>
        /// Entries are told apart by the name attribute only; two entries that differ only in
        /// display name share a key.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((InstalledServiceNameConfigurationElement)(element)).InstalledServiceName;
        }
        /// <summary>
        /// Gives positional access, in the order the entries were loaded.
        /// </summary>
        public InstalledServiceNameConfigurationElement this[int idx]
        {
            get { return (InstalledServiceNameConfigurationElement)BaseGet(idx); }
        }
    }
}
