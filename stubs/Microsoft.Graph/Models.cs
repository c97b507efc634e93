// Stand-in for Microsoft.Graph (Microsoft Graph client library, v4 API): the mail resources the parts read and send,
// as the JSON Graph exchanges.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace Microsoft.Graph
{
    /// <summary>
    /// Properties Graph sends that are not declared here are dropped, while the real models keep
    /// them in AdditionalData.
    /// </summary>
    public class Entity
    {
        public string Id { get; set; }

        [JsonProperty("@odata.type")]
        public string ODataType { get; set; }
    }

    public class EmailAddress
    {
        public string Address { get; set; }

        public string Name { get; set; }
    }

    public class Recipient
    {
        public EmailAddress EmailAddress { get; set; }
    }

    [JsonConverter(typeof(StringEnumConverter), typeof(CamelCaseNamingStrategy))]
    public enum BodyType
    {
        Text,
        Html
    }

    public class ItemBody
    {
        public BodyType? ContentType { get; set; }

        public string Content { get; set; }
    }

    public class Attachment : Entity
    {
        public string Name { get; set; }

        public string ContentType { get; set; }

        public int? Size { get; set; }
    }

    public class FileAttachment : Attachment
    {
        public byte[] ContentBytes { get; set; }

        public string ContentId { get; set; }
    }

    public class Message : Entity
    {
        public string Subject { get; set; }

        public string BodyPreview { get; set; }

        public ItemBody Body { get; set; }

        public bool? HasAttachments { get; set; }

        public Recipient From { get; set; }

        public IEnumerable<Recipient> ToRecipients { get; set; }

        public IEnumerable<Recipient> CcRecipients { get; set; }

        public IEnumerable<Recipient> BccRecipients { get; set; }

        public IMessageAttachmentsCollectionPage Attachments { get; set; }
    }
}
