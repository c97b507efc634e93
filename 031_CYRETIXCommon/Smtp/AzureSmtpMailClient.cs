/*
 * Sends mail through the Microsoft Graph API on behalf of a configured mailbox, and renders a
 * message as an EML stream. The configuration constructor decrypts the stored client secret and
 * builds a Graph client with it. SendMessage maps the message and its attachments onto a Graph
 * message and posts it. GenerateEmlMessage does not touch Graph: it lets a .NET SmtpClient write
 * the message into a temporary pickup folder, then reads the file back. GetClient acts as a
 * factory, so an instance made with the parameterless constructor can still produce a working
 * client.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Mime;
using System.Reflection;
using CYRETIX.Common.Email.Pop3;
using CYRETIX.Common.Email.Smtp;
using CYRETIX.Common.Encryption;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Reflection;
using Azure.Core;
using Azure.Identity;
using Microsoft.Graph;

namespace CYRETIX.Common.EmailAzure.Smtp
{
    public class AzureSmtpMailClient : ISmtpMailClient, IDisposable
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly GraphServiceClient m_RealGraphClient;
        private readonly ISmtpMailClientConfiguration m_Configuration;
        
        /// <summary>
        /// Leaves both fields null, so an instance built this way is only fit for GetClient and
        /// GenerateEmlMessage, which don't read them.
        /// </summary>
        public AzureSmtpMailClient()
        {
        }

        public AzureSmtpMailClient(ISmtpMailClientConfiguration configuration)
        {
            m_Configuration = configuration;
            
            var options = new TokenCredentialOptions
            {
                AuthorityHost = AzureAuthorityHosts.AzurePublicCloud
            };

            // The decrypted secret, not the stored value, is what the credential needs to
            // authenticate against the tenant.
            var key = Decyrptkey(configuration); 
            // https://learn.microsoft.com/dotnet/api/azure.identity.clientsecretcredential
            var clientSecretCredential = new ClientSecretCredential(m_Configuration.TenantId, m_Configuration.ClientId, key, options);
            // The .default scope requests whatever application permissions are granted to the app
            // registration.
            var scopes = new[] { "https://graph.microsoft.com/.default" };

            // https://learn.microsoft.com/dotnet/api/microsoft.graph.graphserviceclient
            m_RealGraphClient = new GraphServiceClient(clientSecretCredential, scopes);
        }
        #region Private Methods
        private string Decyrptkey(ISmtpMailClientConfiguration configuration)
        {
            var key = configuration.Key;
            // The first eight characters of ClientId act as the IV, so a ClientId shorter than
            // eight characters makes Substring throw.
            var iv = configuration.ClientId.Substring(0,8);
            var decryptionservice = new DesEncryption();

            return decryptionservice.Decrypt(iv, key);
        }
        #endregion

        public ISmtpMailClient GetClient(ISmtpMailClientConfiguration configuration)
        {
            Logger.Debug(x => x.Message("Creating new instance of {0}", "AzureSmtpMailClient"));
            return new AzureSmtpMailClient(configuration);
        }

        public void SendMessage(ISmtpMailMessage message)
        {
            // Sends with no CC or BCC and without setting the body type to HTML.
            SendMessage(message, null, null, false);
        }

        /// <summary>
        /// Each of cc and bcc is used as one address; null or empty skips that recipient list
        /// entirely.
        /// </summary>
        public void SendMessage(ISmtpMailMessage message, string cc, string bcc, bool isBodyHtml)
        {
            var emailAddress = new EmailAddress
            {
                Address = message.Recipient
            };

            var emailFrom = new EmailAddress
            {
               Address = message.Sender
            }; 

            var recipientFrom = new Recipient{
                EmailAddress = emailFrom
            };

            var recipient= new Recipient
            {
                EmailAddress = emailAddress
            };

            var emailMessage = new Microsoft.Graph.Message
            {
                Subject = message.Subject,
                Body = new ItemBody
                {
                    Content = message.MessageBody
                },
                ToRecipients = new List<Recipient>
                {
                    recipient
                },
                From = recipientFrom
            };
            
            // ContentType is set only for HTML; otherwise it is left unset.
            if(isBodyHtml)
            {
                emailMessage.Body.ContentType = BodyType.Html;
            }

            if(!string.IsNullOrEmpty(bcc)){
                emailMessage.BccRecipients = new List<Recipient>
                {
                    new Recipient{
                        EmailAddress = new EmailAddress{
                            Address = bcc
                        }
                    }
                };
            }

            if(!string.IsNullOrEmpty(cc)){
                emailMessage.CcRecipients = new List<Recipient>
                {
                    new Recipient{
                        EmailAddress = new EmailAddress{
                            Address = cc
                        }
                    }
                };
            }

            // Attachments are read fully into memory before the send, so their source streams can
            // be closed as soon as each is copied.
            try{
                var attachmentsList = new MessageAttachmentsCollectionPage();
                
                foreach (var messageAttachment in message.MessageAttachment)
                {
                    using(var smtpAttachmentStream = messageAttachment.Attachment)
                    {
                        AddAttacmentToEmail(smtpAttachmentStream, messageAttachment, attachmentsList);
                        smtpAttachmentStream.Dispose();
                    }
                }
                emailMessage.Attachments = attachmentsList;

            // The request goes to the mailbox named by UserName, and the true argument asks Graph
            // to save a copy in Sent Items. Wait blocks the caller until the post completes, and a
            // failure surfaces as an AggregateException.
            m_RealGraphClient
                .Users[m_Configuration.UserName]
                .SendMail(emailMessage, true)
                .Request()
                .PostAsync()
                .Wait();
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when sending an SMTP email message").Exception(e));
                // Rethrowing keeps the original exception for the caller after it has been logged.
                throw;
            }
        }

        /// <summary>
        /// Copies one attachment stream into a Graph file attachment and appends it to the shared
        /// collection that SendMessage assigns to the message.
        /// </summary>
        private static void AddAttacmentToEmail(Stream smtpAttachmentStream, ISmtpMessageAttachment messageAttachment, MessageAttachmentsCollectionPage attachmentsToAttach)
        {
            var bytes = ReadFully(smtpAttachmentStream);

            var fileAttachment = new FileAttachment
            {
                ODataType = "#microsoft.graph.fileAttachment",
                ContentBytes = bytes,
                ContentType = Path.GetExtension(messageAttachment.AttachmentName),
                ContentId = "",
                Name = messageAttachment.AttachmentName
            };

            // Rewinding requires a seekable stream, and a non-seekable one throws here after its
            // bytes have been read.
            smtpAttachmentStream.Position = 0;

            attachmentsToAttach.Add(fileAttachment);
        }

        /// <summary>
        /// Reads from the stream's current position to its end in chunks of up to 16 KB, so a 40 KB
        /// stream read from the start takes reads of 16, 16 and 8 KB, and the next read returns 0
        /// and ends the loop.
        /// </summary>
        public static byte[] ReadFully(Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Produces the message as EML content in a new MemoryStream positioned at 0, which the
        /// caller owns.
        /// </summary>
        public Stream GenerateEmlMessage(ISmtpMailMessage message)
        {
            var sender = new SmtpClient();
            var outgoingMessage = new MailMessage(message.Sender, message.Recipient, message.Subject, message.MessageBody);
                
            // The attachment streams are kept open until after Send, since the mail attachments
            // read from them then; the finally block disposes them even when sending fails.
            var attachmentsUsed = new List<MemoryStream>();
            try
            {
                foreach (var messageAttachment in message.MessageAttachment)
                {
                    var stream = new MemoryStream();
                    using (var smtpAttachmentStream = messageAttachment.Attachment)
                        Utilities.CopyStream(smtpAttachmentStream, stream);

                    var contentType = new System.Net.Mime.ContentType(messageAttachment.ContentType);
                    var mailAttachment = new System.Net.Mail.Attachment(stream, contentType);

                    mailAttachment.ContentDisposition.CreationDate = DateTime.Now;
                    mailAttachment.ContentDisposition.ModificationDate = DateTime.Now;
                    mailAttachment.ContentDisposition.ReadDate = DateTime.Now;
                    // The size is taken from the in-memory copy, so it counts the bytes actually
                    // copied.
                    mailAttachment.ContentDisposition.Size = stream.Length;
                    mailAttachment.ContentDisposition.FileName = messageAttachment.AttachmentName;
                    mailAttachment.ContentDisposition.DispositionType = System.Net.Mime.DispositionTypeNames.Attachment;
                    mailAttachment.TransferEncoding = TransferEncoding.Base64;
                    outgoingMessage.Attachments.Add(mailAttachment);

                    // Rewinds the copy so the attachment content is written from the start when
                    // the message is sent.
                    stream.Position = 0;
                    attachmentsUsed.Add(stream);
                }

                // With a pickup directory, Send writes the message to a file instead of contacting
                // a server.
                sender.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                // A fresh random subfolder ensures the folder holds only the file this Send
                // writes, which is why the first file listed is taken.
                var subFolder = Path.GetRandomFileName();
                var pickupLocation = Path.Combine(Path.GetTempPath(), subFolder);
                var tempMailFolder = Directory.CreateDirectory(pickupLocation);
                sender.PickupDirectoryLocation = pickupLocation;
                sender.Send(outgoingMessage);
                var output = new MemoryStream();

                using (FileStream fs = tempMailFolder.GetFiles()[0].OpenRead())
                {
                    fs.CopyTo(output);
                }

                // Deletes the folder and its file once the content has been copied into memory.
                tempMailFolder.Delete(true);
                output.Position = 0;
                return output;
            }
            finally
            {
                foreach (var mstream in attachmentsUsed)
                {
                    mstream.Dispose();
                }
            }
        }

        /// <summary>
        /// Holds no disposable resources of its own, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
