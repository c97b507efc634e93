/*
 * Holds one output writer behaviour's name, description and identifier, plus configuration text
 * carried in a CDATA element, with BehaviourConfiguration and CDataContent backed by the same
 * string.
 */
using System.Xml;
using System.Xml.Serialization;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;

namespace CYRETIX.Sequoia.EP.Common.Configuration
{
    /// <summary>
    /// Output writer behavior configuration
    /// </summary>
    public class OutputWriterBehaviourCfg : IOutputWriterBehaviourCfg
    {
        /// <summary>
        /// Unlike Name and Description, the identifier is read from a child element rather than an
        /// attribute, so an identifier attribute in the XML is not picked up.
        /// </summary>
        [XmlElement("identifier")]
        public string Identifier { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("description")]
        public string Description { get; set; }
        
        private string m_DataContent;

        [XmlIgnore]
        public string BehaviourConfiguration
        {
            get { return m_DataContent; }
            set { m_DataContent = value; }
        }

        /// <summary>
        /// For CData serialization of a str
        /// </summary>
        [XmlElement("customBehaviourConfiguration")]
        public XmlCDataSection CDataContent
        {
            get
            {
                XmlDocument document = new XmlDocument();
                return document.CreateCDataSection(m_DataContent);
            }
            set { m_DataContent = value.Value; }
        }

    }
}
