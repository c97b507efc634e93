// Stand-in for OpenPop.NET (OpenPop.Mime.Message): a whole e-mail, its headers and its MIME parts.
using System.IO;
using OpenPop.Mime.Header;

namespace OpenPop.Mime
{
    public class Message
    {
        public Message(byte[] rawMessage)
        {
            RawMessage = rawMessage;
            MessagePart = new MessagePart(rawMessage);
            Headers = new MessageHeader(MessagePart.HeaderFields);
        }

        public byte[] RawMessage { get; private set; }

        public MessageHeader Headers { get; private set; }

        public MessagePart MessagePart { get; private set; }

        /// <summary>Writes the message as it came from the server (an .eml file).</summary>
        public void Save(Stream messageStream)
        {
            messageStream.Write(RawMessage, 0, RawMessage.Length);
        }
    }
}
