/*
 * Holds one processor behaviour's name, description, identifier and CDATA-carried configuration
 * text. Unlike the reader and writer behaviour classes, it implements no configuration interface
 * and is exposed by EventProcessorCfg as its concrete type.
 */
using System.Xml;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.EP.Common.Configuration
{
    public class ProcessorBehaviourCfg
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("description")]
        public string Description { get; set; }
        [XmlAttribute("identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// Single backing field read and written by both BehaviourConfiguration and CDataContent.
        /// </summary>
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
