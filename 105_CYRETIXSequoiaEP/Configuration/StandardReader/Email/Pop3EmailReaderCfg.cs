/*
 * Holds the POP3 reader settings for XML. XmlSerializer maps each public property to a named child
 * element of pop3EmailReaderConfiguration, and the XmlIgnore attribute leaves the fixed Identifier
 * out of that mapping.
 */
using System.Xml.Serialization;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.Email;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.Email
{
    [XmlRoot("pop3EmailReaderConfiguration")]
    public class Pop3EmailReaderCfg : IPop3EmailReaderCfg
    {
        [XmlIgnore]
        public string Identifier
        {
            // The value is fixed, so every instance reports the same reader identifier.
            get { return Constants.Pop3EmailEventReaderIdentifier; }
        }

        [XmlElement("hostName")]
        public string HostName { get; set; }

        [XmlElement("port")]
        public int Port { get; set; }

        [XmlElement("useSsl")]
        public bool UseSsl { get; set; }

        [XmlElement("userName")]
        public string UserName { get; set; }

        [XmlElement("password")]
        public string Password { get; set; }

        [XmlElement("pollInterval")]
        public int PollIntervalInMinutes { get; set; }

        /// <summary>
        /// TenantId, ClientId and Key are serialized here but are not part of IPop3EmailReaderCfg,
        /// so code that holds only the interface cannot reach them.
        /// </summary>
        [XmlElement("tenantId")]
        public string TenantId { get; set; }

        [XmlElement("clientId")]
        public string ClientId { get; set; }

        [XmlElement("key")]
        public string Key { get; set; }
    }
}
