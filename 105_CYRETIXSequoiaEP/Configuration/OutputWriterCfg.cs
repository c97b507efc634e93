/*
 * Describes one output writer: name, description and identifier attributes, writer-specific
 * configuration text in a customWriterConfiguration CDATA element, and a nested list of writer
 * behaviours. WriterConfiguration and CDataContent share one private string, and Behaviours
 * returns the serialized behaviour list typed through the behaviour interface.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;

namespace CYRETIX.Sequoia.EP.Common.Configuration
{
    public class OutputWriterCfg : IOutputWriterCfg
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("description")]
        public string Description { get; set; }
        [XmlAttribute("identifier")]
        public string Identifier { get; set; }

        private string m_DataContent;

        [XmlIgnore]
        public string WriterConfiguration
        {
            get { return m_DataContent; }
            set { m_DataContent = value; }
        }

        /// <summary>
        /// For CData serialization of a str
        /// </summary>
        [XmlElement("customWriterConfiguration")]
        public XmlCDataSection CDataContent
        {
            get
            {
                // A new CDATA node is built around the stored text on each read, since such nodes
                // can only be created through a document.
                XmlDocument document = new XmlDocument();
                return document.CreateCDataSection(m_DataContent);
            }
            set { m_DataContent = value.Value; }
        }


        /// <summary>
        /// The lowercase b in outputWriterbehaviours and outputWriterbehaviour must be matched
        /// exactly in the XML, since element names are compared case-sensitively.
        /// </summary>
        [XmlArray("outputWriterbehaviours")]        
        [XmlArrayItem("outputWriterbehaviour")]
        public List<OutputWriterBehaviourCfg> OutputWriterBehaviourConfigurationDetails { get; set; }

        [XmlIgnore]
        public IEnumerable<IOutputWriterBehaviourCfg> Behaviours
        {
            get
            {
                return OutputWriterBehaviourConfigurationDetails;
            }
        }

        /// <summary>
        /// The behaviour list starts empty so a writer with no behaviours still has a list to
        /// enumerate.
        /// </summary>
        public OutputWriterCfg()
        {
            OutputWriterBehaviourConfigurationDetails = new List<OutputWriterBehaviourCfg>();
        }
    }
}
