/*
 * Carries one message's name, raw body, gateway, direction, a reprocess flag and an optional MSMQ
 * Message. The body can be read in two derived forms. ConvertedMessageBody runs it through
 * MessageContentConverter on every read. JournalCargoMessage parses it into a CargoMessage once
 * and then caches the result.
 */
using System.Messaging;
using System.Xml;
using System.Xml.Serialization;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Edi;
using System.IO;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Events
{
    public class MessageReprocessInformation
    {
        #region Attributes


        /// <summary>
        /// Cache behind JournalCargoMessage; it stays null until a body containing the CargoMessage
        /// marker has been parsed, and later changes to MessageBody do not clear it.
        /// </summary>
        private CargoMessage m_CargoMessage;

        #endregion


        #region Properties

        public string MessageName { get; set; }

        public string MessageBody { get; set; }

        public string ConvertedMessageBody
        {
            // Builds a new converter and converts MessageBody on each read; nothing is cached, so
            // every read repeats the work.
            get { return new MessageContentConverter().Convert(MessageBody); }
        }

        public string Gateway { get; set; }

        public bool CanReprocessMessage { get; set; }

        public string MessageDirection { get; set; }

        public Message MsmqMessage { get; set; }

        public CargoMessage JournalCargoMessage
        {
            get
            {
                if (m_CargoMessage == null)
                {

                    // Parses only when the body contains the "<CargoMessage" text. A null body, or
                    // one without it, yields null; because null is also the "not yet parsed"
                    // state, such bodies are tested again on every read.
                    m_CargoMessage = MessageBody != null
                                         ? MessageBody.Contains("<CargoMessage")
                                               ? GetDeserializedCargoMessage(MessageBody)
                                               : null
                                         : null;
                }

                return m_CargoMessage;
            }
        }

        private static CargoMessage GetDeserializedCargoMessage(string serializedCargoMessage)
        {
            using (XmlTextReader xmlTextReader = new XmlTextReader(new StringReader(serializedCargoMessage)))
            {
                // With no resolver, the reader does not fetch external DTDs or entities referenced
                // in the XML.
                xmlTextReader.XmlResolver = null;
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(CargoMessage));
                return (CargoMessage)xmlSerializer.Deserialize(xmlTextReader);
            }
        }

        #endregion

    }
}
