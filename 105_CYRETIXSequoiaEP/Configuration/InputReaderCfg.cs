/*
 * Describes one input reader: identifier, name and description attributes, reader-specific
 * configuration text in a CDATA element, and a nested list of reader behaviours.
 * ReaderConfiguration and CDataContent share one private string, and Behaviours exposes the
 * serialized behaviour list through the behaviour interface type.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;

namespace CYRETIX.Sequoia.EP.Common.Configuration
{
    public class InputReaderCfg :
        IInputReaderCfg
    {
        [XmlAttribute("identifier")]
        public string Identifier { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("description")]
        public string Description { get; set; }

        private string m_DataContent;

        [XmlIgnore]
        public string ReaderConfiguration
        {
            get { return m_DataContent; }
            set { m_DataContent = value; }
        }

        /// <summary>
        /// For CData serialization of a str
        /// </summary>
        [XmlElement("customReaderConfiguration")]
        public XmlCDataSection CDataContent
        {
            get
            {
                XmlDocument document = new XmlDocument();
                return document.CreateCDataSection(m_DataContent);
            }
            set { m_DataContent = value.Value; }
        }

        /// <summary>
        /// These element names spell behaviours with a lowercase b, and XmlSerializer matches names
        /// case-sensitively, so the XML must use exactly inputReaderbehaviours and
        /// inputReaderbehaviour.
        /// </summary>
        [XmlArray("inputReaderbehaviours")]        
        [XmlArrayItem("inputReaderbehaviour")]
        public List<InputReaderBehaviourCfg> InputReaderBehaviourConfigurationDetails { get; set; }

        [XmlIgnore]
        public IEnumerable<IInputReaderBehaviourCfg> Behaviours
        {
            get
            {
                return InputReaderBehaviourConfigurationDetails;
            }
        }

        /// <summary>
        /// The behaviour list starts empty, so a reader without behaviours deserializes to an empty
        /// list rather than null.
        /// </summary>
        public InputReaderCfg()
        {
            InputReaderBehaviourConfigurationDetails = new List<InputReaderBehaviourCfg>();
        }
    }
}
