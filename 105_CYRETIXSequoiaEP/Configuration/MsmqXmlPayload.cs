using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.EP.Common.Configuration
{
    /// <summary>
    /// Xml wrapper for a payload carried over a message queue
    /// </summary>
    [Serializable]
    [XmlRoot("xmlPayload")]
    public class MsmqXmlPayload
    {
        [XmlElement("Payload")]
        public string Payload { get; set; }
    }
}
