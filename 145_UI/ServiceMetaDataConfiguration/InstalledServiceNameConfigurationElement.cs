/*
 * Maps the attributes of one installed-service XML element onto typed properties through the base
 * ConfigurationElement indexer. Each property reads and writes the attribute whose name is held in
 * a private constant, so the XML spelling and the property name differ. All seven attributes are
 * required, so an element missing any of them fails to load. Both the name and the display name
 * are flagged as keys.
 */
using System;
using System.Configuration;

namespace CYRETIX.Sequoia.Server.Installer.ServiceMetaDataConfiguration
{
    public class InstalledServiceNameConfigurationElement : ConfigurationElement
    {
        /// <summary>
        /// These constants are the attribute names as they must appear in the configuration XML;
        /// renaming one changes the file format, not just the code.
        /// </summary>
        private const string Name = "name";
        private const string DisplayName = "displayName";
        private const string IsGateWayServiceName = "isGateWayService";
        private const string Folder = "folder";
        private const string Executable = "executable";
        private const string ClrVersion = "clrVersion";
        /// <summary>
        /// The constant name differs from its value: the attribute is written "shutDownOrder" and
        /// read back through ShutDownOrder.
        /// </summary>
        private const string ShutDownPriority = "shutDownOrder";

        [ConfigurationProperty(Name, IsRequired = true, IsKey = true)]
        public String InstalledServiceName
        {
            get { return ((String) this[Name]); }
            set
            {
                this[Name] =value;
            }
        }

        /// <summary>
        /// Flagged as a key like name, but the owning collection identifies entries by the name
        /// attribute alone.
        /// </summary>
        [ConfigurationProperty(DisplayName, IsRequired = true, IsKey = true)]
        public String InstalledServiceDisplayName
        {
            get { return ((String) this[DisplayName]); }
            set { this[DisplayName] = value; }
        }

        [ConfigurationProperty(IsGateWayServiceName, IsRequired = true, IsKey = false)]
        public Boolean IsGateWayService
        {
            // The attribute text is converted to Boolean when the element is loaded, so this cast
            // only unboxes an already typed value.
            get { return ((Boolean) this[IsGateWayServiceName]); }
            set { this[IsGateWayServiceName] = value; }
        }

        [ConfigurationProperty(Folder, IsRequired = true, IsKey = false)]
        public String FolderLocation
        {
            get { return ((String) this[Folder]); }
            set { this[Folder] = value; }
        }

        [ConfigurationProperty(Executable, IsRequired = true, IsKey = false)]
        public String FileName
        {
            get { return ((String) this[Executable]); }
            set { this[Executable] = value; }
        }

        [ConfigurationProperty(ClrVersion, IsRequired = true, IsKey = false)]
        public String MsiClrVersion
        {
            get { return ((String)this[ClrVersion]); }
            set { this[ClrVersion] = value; }
        }

        [ConfigurationProperty(ShutDownPriority, IsRequired = true, IsKey = false)]
        public Int32 ShutDownOrder
        {
            // Stored as Int32, so the attribute must parse as a whole number.
            get { return ((Int32)this[ShutDownPriority]); }
            set { this[ShutDownPriority] = value; }
        }
    }
}
