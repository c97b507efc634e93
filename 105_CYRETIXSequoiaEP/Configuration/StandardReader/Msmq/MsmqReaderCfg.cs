/*
 * Custom reader configuration that names the message queue to monitor, read from a queueName
 * attribute of a msmqReaderConfiguration root element.
 */
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.Msmq;
using System.Xml.Serialization;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.Msmq
{
	/// <summary>
	/// Msmq configuration class
	/// </summary>
    [XmlRoot("msmqReaderConfiguration")]
    public class MsmqReaderCfg : IMsmqReaderCfg, IInputReaderCustomCfg
    {
        /// <summary>
        /// Fixed value, never read from XML; each doubled backslash in the literal yields one
        /// backslash character at runtime.
        /// </summary>
        [XmlIgnore]
        public string Identifier { get { return "reader:\\\\msmqEvent"; } }

        /// <summary>
        /// MSMQ Name to monitor
        /// </summary>
        [XmlAttribute("queueName")]
        public string QueueName { get; set; }
    }
}
