using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OpenPop.Mime;
using OpenPop.Mime.Header;
using OpenPop.Pop3;

namespace CYRETIX.Common.Email.Pop3
{
    /// <summary>
    /// A POP3 client class that can connect to a POP3 server and retreive emails from the server.
    /// 
    /// Use this class if you just need simple access to a POP3 server and do not need more advanced support
    /// for sent and received emails.
    /// </summary>
    public class Pop3MailClient : IPop3MailClient
    {
        private Pop3Client m_RealClient;
        private bool m_Disposed;

        /// <summary>
        /// Perpares a new instance of the <see cref="Pop3MailClient"/> class
        /// </summary>
        public Pop3MailClient()
        {
        }

        private Pop3MailClient(IPop3MailClientConfiguration configuration)
        {
            m_RealClient = new Pop3Client();
            m_RealClient.Connect(configuration.HostName, configuration.Port, configuration.UseSsl);
            m_RealClient.Authenticate(configuration.UserName, configuration.Password);
        }

        public IPop3MailClient GetClient(IPop3MailClientConfiguration configuration)
        {
            return new Pop3MailClient(configuration);
        }

        public Stream GenerateEmlMessage(int messageNumber)
        {
            CheckClientCreated();

            Message emailMessage = m_RealClient.GetMessage(messageNumber + 1);

            var stream = new MemoryStream();
            emailMessage.Save(stream);
            stream.Position = 0;
            return stream;
        }

        private void CheckClientCreated()
        {
            if (m_RealClient == null)
            {
                throw new InvalidOperationException("Create a client by calling 'Get Client' before using.");
            }
        }

        /// <summary>
        /// Returns the number of messages on the POP3 server
        /// </summary>
        /// <returns>Number of messages on the POP3 server</returns>
        public int GetMessageCount()
        {
            CheckClientCreated();
            return m_RealClient.GetMessageCount();
        }

        public IPop3MailMessageHeader GetMessageHeaders(int messageNumber)
        {
            CheckClientCreated();
            return new Pop3MailMessageHeader(m_RealClient.GetMessageHeaders(messageNumber + 1));
        }

        /// <summary>
        /// Gets the entire message as parts represented as strings
        /// 
        /// This is usefull if your POP3 client is only interested in
        /// storing the messages in some kind of backup or audit solution
        /// and will not be processing the messages. It can also be more
        /// efficient if you are not interested in the attachments of the emails
        /// </summary>
        /// <param name="messageNumber">the number of the message to fetch</param>
        /// <returns>The message parts as strings</returns>
        public string[] GetMessagePartsAsStrings(int messageNumber)
        {
            CheckClientCreated();
            Message message = m_RealClient.GetMessage(messageNumber + 1);

            var messageParts = new List<string>();
            GetMessagesFromParts(message.MessagePart, messageParts);

            return messageParts.ToArray();
        }

        /// <summary>
        /// A helper method so subparts can be handled recursive.
        /// 
        /// The MIME standard support email already contains other email messages inside,
        /// and support various handling of the different parts of the email data.
        /// </summary>
        /// <param name="messagePart">The messagepart currently handling</param>
        /// <param name="messagePartStrings">A list of the currently found messagepart known and converted to string format</param>
        private void GetMessagesFromParts(MessagePart messagePart, IList<string> messagePartStrings)
        {
            // Add the ones from this message body (if any parts exists)
            if (messagePart.Body != null)
                messagePartStrings.Add(messagePart.GetBodyAsText());

            // If there are any subparts handle them recursive
            if (messagePart.MessageParts != null && messagePart.MessageParts.Any())
                foreach (MessagePart subMessagePart in messagePart.MessageParts)
                {
                    GetMessagesFromParts(subMessagePart, messagePartStrings);
                }
        }

        public void DiscardMessage(int messageNumber)
        {
            CheckClientCreated();
            // +1 because the client takes 1 indexed input, not 0 indexed
            m_RealClient.DeleteMessage(messageNumber + 1);
        }

        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes all resources held by this object
        /// </summary>
        /// <param name="disposing">This is true when called from Dispose() and false when called from the finalizer</param>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
                return;

            // Dispose managed resources
            if (disposing)
            {
                try
                {
                    if (m_RealClient != null)
                        m_RealClient.Dispose();
                }
                catch (Exception)
                {
                    // To make sure exceptions are not thrown while disposing
                }

                m_RealClient = null;
            }
            m_Disposed = true;
        }
    }
}
