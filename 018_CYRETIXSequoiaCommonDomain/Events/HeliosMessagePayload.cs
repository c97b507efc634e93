using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    /// <summary>
    /// A message exchanged with Helios over the Helios message queues: what kind of message it is, how it is
    /// communicated, the action Helios is asked to take and the message content itself.
    /// </summary>
    [Serializable]
    public class HeliosMessagePayload
    {
        public Guid? HeliosMessageId { get; set; }

        public HeliosMessageType MessageType { get; set; }

        public MessageCommunicationType CommunicationType { get; set; }

        public string MessageAction { get; set; }

        public string MessageContent { get; set; }

        /// <summary>
        /// The named values that travel with the message (LRN, request key, user ids, ...; see HeliosMessageMetaDataConstants).
        /// A list of key/value pairs, so that the queues' XML formatter can carry it.
        /// </summary>
        public List<HeliosMessageMetaDataValue> MetaData { get; set; } = new List<HeliosMessageMetaDataValue>();

        /// <summary>Sets the named value, replacing one already set under that name.</summary>
        public void AddMetaDataValue(string key, string value)
        {
            var item = MetaData.Find(x => x.Key == key);
            if (item == null)
                MetaData.Add(new HeliosMessageMetaDataValue { Key = key, Value = value });
            else
                item.Value = value;
        }

        /// <summary>Gets the named value, or null when the message does not carry it.</summary>
        public string GetMetaDataValue(string key)
        {
            return MetaData.Find(x => x.Key == key)?.Value;
        }
    }

    /// <summary>One named value of a <see cref="HeliosMessagePayload"/> (written for the build with the members above).</summary>
    [Serializable]
    public class HeliosMessageMetaDataValue
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
