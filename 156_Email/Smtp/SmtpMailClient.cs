/*
 * Sends mail through System.Net.Mail.SmtpClient and renders messages as EML streams. The public
 * constructor leaves no underlying client, so GetClient must be called to get a configured
 * instance that can send; SendMessage on any other instance throws InvalidOperationException. Both
 * SendMessage and GenerateEmlMessage copy each attachment into a MemoryStream, dispose the
 * caller's stream, and dispose the copies once the message is written. GenerateEmlMessage needs no
 * configuration: it writes the message to a temporary pickup directory and returns the file's
 * bytes. Dispose releases the underlying client and nulls it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;

namespace CYRETIX.Common.Email.Smtp
{
    /// <summary>
    /// An SMTP client class that can connect to an SMTP server and send emails through the server.
    /// 
    /// Use this class if you just need simple access to an SMTP server and do not need more advanced support
    /// for sent and received emails.
    /// </summary>
    public class SmtpMailClient : ISmtpMailClient
    {
        /// <summary>
        /// Set only by the private constructor used by GetClient and reset to null by Dispose;
        /// CheckClientCreated tests it before sending.
        /// </summary>
        private System.Net.Mail.SmtpClient m_RealClient;
        /// <summary>
        /// Lets Dispose run its work once; later calls return at once.
        /// </summary>
        private bool m_Disposed;

        /// <summary>
        /// Perpares a new instance of the <see cref="SmtpMailClient"/> class
        /// </summary>
        public SmtpMailClient()
        {
        }

        /// <summary>
        /// Credentials are set only when UserName is non-empty; otherwise Password and Domain are
        /// ignored and no credentials are assigned.
        /// </summary>
        private SmtpMailClient(ISmtpMailClientConfiguration configuration)
        {
            m_RealClient = new System.Net.Mail.SmtpClient(configuration.MailServer, configuration.Port)
                           {
                               EnableSsl = configuration.EnableSsl,
                           };
            if (!string.IsNullOrEmpty(configuration.UserName))
            {
                m_RealClient.Credentials = new NetworkCredential(configuration.UserName,
                                                                 configuration.Password,
                                                                 configuration.Domain);
            }
        }

        /// <summary>
        /// Works as a factory: it returns a separate configured instance and leaves this one
        /// unchanged, so callers must send through the returned client.
        /// </summary>
        public ISmtpMailClient GetClient(ISmtpMailClientConfiguration configuration)
        {
            return new SmtpMailClient(configuration);
        }

        public void SendMessage(ISmtpMailMessage message)
        {
            // Plain-text send with no CC or BCC.
            SendMessage(message, null, null, false);
        }

        public void SendMessage(ISmtpMailMessage message, string cc, string bcc, bool isBodyHtml)
        {
            CheckClientCreated();

            var fullMessage = new System.Net.Mail.MailMessage(message.Sender, message.Recipient
                , message.Subject, message.MessageBody);
            if (!string.IsNullOrEmpty(cc))
            {
                fullMessage.CC.Add(cc);
            }
            if (!string.IsNullOrEmpty(bcc))
            {
                fullMessage.Bcc.Add(bcc);
            }
            fullMessage.IsBodyHtml = isBodyHtml;

            // The copies must stay open until Send reads them, so they are collected here and
            // disposed in the finally block whether Send succeeds or throws.
            var memoryStreams = new List<MemoryStream>();
            try
            {
                // MessageAttachment must not be null; an empty list sends the message with no
                // attachments.
                foreach (ISmtpMessageAttachment attachment in message.MessageAttachment)
                {
                    var copy = new MemoryStream();
                    // The using block disposes the caller's attachment stream, so it cannot be
                    // reused after this call.
                    using (Stream attachmentStream = attachment.Attachment)
                    {
                        Utilities.CopyStream(attachmentStream, copy);
                    }

                    // The ContentType string must be a valid MIME type such as "application/pdf",
                    // or the ContentType constructor throws FormatException.
                    var contentType = new ContentType(attachment.ContentType);
                    var emailAttachment = new Attachment(copy, contentType);
                    emailAttachment.ContentDisposition.CreationDate = DateTime.Now;
                    emailAttachment.ContentDisposition.ModificationDate = DateTime.Now;
                    emailAttachment.ContentDisposition.ReadDate = DateTime.Now;
                    // Size is read after copying, so it equals the number of bytes copied into the
                    // MemoryStream.
                    emailAttachment.ContentDisposition.Size = copy.Length;
                    emailAttachment.ContentDisposition.FileName = attachment.AttachmentName;
                    emailAttachment.ContentDisposition.DispositionType = "attachment";
                    emailAttachment.TransferEncoding = TransferEncoding.Base64;

                    fullMessage.Attachments.Add(emailAttachment);
                    // Copying leaves the position at the end; rewinding lets the attachment be
                    // read from the first byte when Send writes the message.
                    copy.Position = 0;

                    memoryStreams.Add(copy);
                }

                m_RealClient.Send(fullMessage);
            }
            finally
            {
                foreach (MemoryStream memoryStream in memoryStreams)
                {
                    memoryStream.Dispose();
                }
            }
        }

        public Stream GenerateEmlMessage(ISmtpMailMessage message)
        {
            // An unconfigured local client is used, so this method works on any instance,
            // including one never passed through GetClient; CC, BCC and HTML body are not applied
            // here.
            var localMessageClient = new System.Net.Mail.SmtpClient();
            var fullMessage = new System.Net.Mail.MailMessage(message.Sender, message.Recipient
                , message.Subject, message.MessageBody);

            var streams = new List<MemoryStream>();
            try
            {
                foreach (ISmtpMessageAttachment attachment in message.MessageAttachment)
                {
                    var copy = new MemoryStream();
                    using (Stream attachmentStream = attachment.Attachment)
                    {
                        Utilities.CopyStream(attachmentStream, copy);
                    }

                    var contentType = new ContentType(attachment.ContentType);
                    var emailAttachment = new Attachment(copy, contentType);
                    emailAttachment.ContentDisposition.CreationDate = DateTime.Now;
                    emailAttachment.ContentDisposition.ModificationDate = DateTime.Now;
                    emailAttachment.ContentDisposition.ReadDate = DateTime.Now;
                    emailAttachment.ContentDisposition.Size = copy.Length;
                    emailAttachment.ContentDisposition.FileName = attachment.AttachmentName;
                    emailAttachment.ContentDisposition.DispositionType = "attachment";
                    emailAttachment.TransferEncoding = TransferEncoding.Base64;

                    fullMessage.Attachments.Add(emailAttachment);
                    copy.Position = 0;

                    streams.Add(copy);
                }

                // A pickup-directory delivery writes the message as a file instead of contacting a
                // server.
                localMessageClient.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;

                // A random name under the temp path gives a fresh, empty directory, so the only
                // file in it afterwards is the message just written.
                var randomFileName = Path.GetRandomFileName();
                var path = Path.Combine(Path.GetTempPath(), randomFileName);
                var directory = Directory.CreateDirectory(path);

                localMessageClient.PickupDirectoryLocation = path;
                localMessageClient.Send(fullMessage);
                var resultStream = new MemoryStream();
                // Takes the first file, relying on the directory holding exactly the one message.
                var fileStream = directory.GetFiles()[0];
                using (FileStream stream = fileStream.OpenRead())
                {
                    stream.CopyTo(resultStream);
                }

                // The directory is deleted recursively once the bytes are in memory, so nothing is
                // left on disk.
                directory.Delete(true);
                // Rewound so the caller reads from the start; the caller owns the returned stream
                // and must dispose it.
                resultStream.Position = 0;
                return resultStream;
            }
            finally
            {
                foreach (MemoryStream memoryStream in streams)
                {
                    memoryStream.Dispose();
                }
            }
        }

        /// <summary>
        /// Guards sending on instances not created through GetClient or already disposed.
        /// </summary>
        private void CheckClientCreated()
        {
            if (m_RealClient == null)
            {
                throw new InvalidOperationException("Create a client by calling 'Get Client' before using.");
            }
        }

        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already released the underlying client, so the runtime is told no
            // finalization is needed.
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

                // Nulling the client makes a later SendMessage throw InvalidOperationException
                // rather than use a disposed client.
                m_RealClient = null;
            }
            // Set even when disposing is false, so a later call does nothing.
            m_Disposed = true;
        }
    }
}
