/*
 * Holds one string read from or written to a DataElementNameMetaData XML element via
 * XmlSerializer.
 */
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor
{
    [XmlRoot("DataElementNameMetaData")]
    public class DataElementNameMetaData
    {
        /// <summary>
        /// Stays null when the useDataElementName child element is absent.
        /// </summary>
        [XmlElement("useDataElementName")]
        public string UseDataElementName { get; set; }
    }
}
