/*
 * Describes one processor element. It carries attributes for the enabled flag, name, description,
 * identifier and shutdown timeout, a CDATA block of processor-specific configuration text, nested
 * lists of processor behaviours, input readers and output writers, and a userContext element. The
 * configuration text lives in one private field that is reached two ways: as a plain string the
 * serializer ignores, and as an XmlCDataSection the serializer reads and writes. The Details
 * properties are read-only views over the serialized lists, typed through the configuration
 * interfaces and kept out of the XML.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using System.Xml.Serialization;
using System.Xml;

namespace CYRETIX.Sequoia.EP.Common.Configuration
{
    public class EventProcessorCfg :
        IEventProcessorCfg
    {
        [XmlAttribute("enabled")]
        public bool Enabled { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("description")]
        public string Description { get; set; }
        [XmlAttribute("identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// Shared backing store for ProcessorConfiguration and CDataContent, so text set through
        /// either one is read back through the other.
        /// </summary>
        private string m_DataContent;

        [XmlIgnore]
        public string ProcessorConfiguration
        {
            get { return m_DataContent; }
            set { m_DataContent = value; }
        }

        /// <summary>
        /// For CData serialization of a str
        /// </summary>
        [XmlElement("customProcessorConfiguration")]
        public XmlCDataSection CDataContent
        {
            get
            {
                // The XmlDocument serves only as a factory, since CDATA nodes are created through
                // a document; each read builds a new node around the current text.
                XmlDocument document = new XmlDocument();
                return document.CreateCDataSection(m_DataContent);
            }
            // On deserialization the section's Value, the text between the CDATA markers, becomes
            // the stored string; a null section here would be dereferenced and throw.
            set { m_DataContent = value.Value; }
        }

        [XmlArray("processorBehaviours")]
        [XmlArrayItem("processorBehaviour")]
        public List<ProcessorBehaviourCfg> ProcessorBehaviourConfigurationList { get; set; }

        /// <summary>
        /// Returns the same list instance that is serialized, so changes to the list show through
        /// this view.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<ProcessorBehaviourCfg> ProcessorBehaviourConfigurationDetails
        {
            get
            {
                return ProcessorBehaviourConfigurationList;
            }
        }

        [XmlArray("inputReaders")]
        [XmlArrayItem("inputReader")]
        public List<InputReaderCfg> InputReaderConfigurationList { get; set; }

        [XmlIgnore]
        public IEnumerable<IInputReaderCfg> InputReaderConfigurationDetails
        {
            get { return InputReaderConfigurationList; }
        }

        [XmlArray("outputWriters")]
        [XmlArrayItem("outputWriter")]
        public List<OutputWriterCfg> OutputWriterConfigurationList { get; set; }

        [XmlIgnore]
        public IEnumerable<IOutputWriterCfg> OutputWriterConfigurationDetails
        {
            get { return OutputWriterConfigurationList; }
        }

        /// <summary>
        /// Shutdown timeout value in milliseconds.
        /// </summary>
        [XmlAttribute("shutDownTimeout")]
        public int ShutdownTimeout { get; set; }

        [XmlElement("userContext")]
        public UserContextCfg UserContext { get; set; }

        /// <summary>
        /// The lists start empty so a processor with no behaviours, readers or writers in the XML
        /// gets empty lists; UserContext is not created here and stays null when its element is
        /// absent.
        /// </summary>
        public EventProcessorCfg()
        {
            ProcessorBehaviourConfigurationList = new List<ProcessorBehaviourCfg>();
            InputReaderConfigurationList = new List<InputReaderCfg>();
            OutputWriterConfigurationList = new List<OutputWriterCfg>();
        }
    }
}
