/*
 * Serializes a response envelope with a correlation ID, a timestamp and a payload. The raw XML
 * string in WrappedXml is hidden from the serializer and exposed through PayLoad instead, so it is
 * written as a CDATA section rather than as escaped text.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.Domain
{
    public class FormattedResponseApiData
    {
        [XmlElement("CorrelationId")]
        public string CorrelationId { get; set; }

        [XmlElement("ResponseDateTime")]
        public DateTime ResponseDateTime { get; set; }

        [XmlIgnore]
        public string WrappedXml { get; set; }

        [XmlElement("Payload")]
        [XmlText]
        public XmlNode[] PayLoad
        {
            get
            {
                var dom = new XmlDocument();

                // We emit the Payload as CDATA
                return new XmlNode[] { dom.CreateCDataSection(WrappedXml) };
            }
            set
            {
                if (value != null)
                {
                    // Deserialization must hand over exactly one node; any other count throws.
                    if (value.Length != 1)
                    {
                        throw new InvalidOperationException(string.Format("Invalid array length {0}", value.Length));
                    }
                    WrappedXml = value[0].Value;
                }
                else
                {
                    WrappedXml = null;
                }
            }
        }
    }
}
