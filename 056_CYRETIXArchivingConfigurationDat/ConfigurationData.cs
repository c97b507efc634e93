/*
 * Holds the archive settings read from and written to the configuration XML file, with each
 * property tied to its element name under the configuration root.
 */
using System.Xml.Serialization;
using CYRETIX.Archiving.Common.Security;
using CYRETIX.Archiving.DataProvider.Contracts.Model;

namespace CYRETIX.Archiving.ConfigurationDataProvider
{
    [XmlRoot("configuration")]
    public class ConfigurationData : IConfigurationData
    {
        [XmlElement("sequoiaDbConnectionString")]
        public string SequoiaDbConnectionString {get; set; }
        [XmlElement("sequoiaDataWarehoustorleLixionString")]
        public string SequoiaDataWarehoustorleLixionString { get; set; }
        [XmlElement("gemsDataLocationFolder")]
        public string GemsDataLocationFolder { get; set; }
        [XmlElement("documentRepository")]
        public string DocumentRepository { get; set; }
        /// <summary>
        /// Stored under the element name "hash"; the provider fills it with a default generated
        /// hash when it creates the file.
        /// </summary>
        [XmlElement("hash")]
        public string HashedUserName { get; set; }
    }
}
