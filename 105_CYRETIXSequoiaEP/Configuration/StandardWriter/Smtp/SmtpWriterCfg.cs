/*
 * Custom writer configuration for mail sending, read entirely from attributes of an
 * smtpWriterConfiguration root. It covers host, port, credentials, domain, SSL flag and a
 * configuration name.
 */
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.Smtp;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardWriter.Smtp
{
    [XmlRoot("smtpWriterConfiguration")]
    public class SmtpWriterCfg : ISmtpWriterCfg, IOutputWriterCustomCfg
    {
        /// <summary>
        /// Unlike the other custom configurations, the identifier here is read from XML rather than
        /// fixed.
        /// </summary>
        [XmlAttribute("identifier")]
        public string Identifier { get; set; }

        [XmlAttribute("hostAddress")]
        public string HostAddress { get; set; }

        /// <summary>
        /// Left at 0 when the port attribute is absent.
        /// </summary>
        [XmlAttribute("port")]
        public int Port { get; set; }

        [XmlAttribute("username")]
        public string UserName { get; set; }

        [XmlAttribute("password")]
        public string Password { get; set; }

        [XmlAttribute("domain")]
        public string Domain { get; set; }

        /// <summary>
        /// Kept as text, so its value is not converted to a boolean by the serializer.
        /// </summary>
        [XmlAttribute("enableSsl")]
        public string EnableSsl { get; set; }

        [XmlAttribute("configurationName")]
        public string ConfigurationName { get; set; }
    }
}
