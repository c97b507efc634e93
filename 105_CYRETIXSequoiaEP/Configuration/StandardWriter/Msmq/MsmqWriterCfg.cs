using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.Msmq;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardWriter.Msmq
{
	[XmlRoot("MsmqWriterConfiguration")]
	public class MsmqWriterCfg : IMsmqWriterCfg, IOutputWriterCustomCfg
	{
        /// <summary>
        /// Not used by this class
        /// </summary>
        [XmlIgnore]
        public string Identifier { get; set; }

        /// <summary>
        /// Name of the queue to write to   
        /// </summary>
        [XmlAttribute("queueName")]
        public string QueueName { get; set; }

        /// <summary>
        /// type of Message formatter to use when writing to the queue    
        /// </summary>
        [XmlAttribute("queueFormatter")]
        [DefaultValue("XmlMessageFormatter")]
        public string QueueFormatter { get; set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MsmqWriterCfg() 
        {
            QueueFormatter = "XmlMessageFormatter";
        }
	}
}
