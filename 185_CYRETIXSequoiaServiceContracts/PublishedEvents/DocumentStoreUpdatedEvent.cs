using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.PublishedEvents
{
    [XmlRoot("document")]
    public class DocumentStoreUpdatedEvent
    {
        [XmlAttribute("type")]
        public string DocumentType { get; set; }

        [XmlAttribute("name")]
        public string DocumentName { get; set; }

        [XmlAttribute("mimeType")]
        public string MimeType { get; set; }

        [XmlAttribute("contentType")]
        public string ContentType { get; set; }

        [XmlElement("documentLink")]
        public DocumentLinkData DocumentLink { get; set; }

        [XmlElement("documentStoreId")]
        public string DocumentStoreId { get; set; }

    }

    /// <summary>
    /// Becomes the documentLink element, carrying only attributes.
    /// </summary>
    public class DocumentLinkData
    {
        [XmlAttribute("linkUri")]
        public string LinkUri { get; set; }

        [XmlAttribute("key")]
        public string Key { get; set; }
    }
}
