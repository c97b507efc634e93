/*
 * Reads and deletes mail in one Microsoft Graph mailbox behind the POP3-style IPop3MailClient
 * interface, using app-only credentials whose secret is decrypted from the configuration.
 * GetMessageCount queries the Inbox with a fixed sender filter, keeps the first result page in
 * m_InboxFolderMessagesCollection, then walks the remaining pages into the m_UnreadMessages list.
 * GetMessageHeaders, GetMessagePartsAsStrings, DiscardMessage and GenerateEmlMessage address
 * messages by zero-based index into that list, so GetMessageCount must run first. Each Graph
 * request blocks on its task.
 */
using CYRETIX.Common.Encryption;
using CYRETIX.Common.Email.Pop3;
using CYRETIX.Common.Logging;
using Azure.Core;
using Azure.Identity;
using Microsoft.Graph;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;

namespace CYRETIX.Common.EmailAzure.Pop3
{
    public class AzurePop3MailClient : IPop3MailClient
    {
        #region constructor

        /// <summary>
        /// Leaves the Graph client null, so every method that calls CheckClientCreated throws; such
        /// an instance can still call GetClient to obtain a configured one.
        /// </summary>
        public AzurePop3MailClient()
        {
        }

        public AzurePop3MailClient(IPop3MailClientConfiguration configuration)
        {
            m_Configuration = configuration;

            var options = new TokenCredentialOptions
            {
                AuthorityHost = AzureAuthorityHosts.AzurePublicCloud
            };

            // The configured Key is stored encrypted; the decrypted value is what Azure AD
            // receives as the client secret.
            var key = Decyrptkey(configuration);

            var credential = new ClientSecretCredential(
                m_Configuration.TenantId,
                m_Configuration.ClientId,
                key,
                options);

            // The .default scope requests the application permissions already granted to the app
            // registration, as the client-credentials flow requires.
            var scopes = new[] { "https://graph.microsoft.com/.default" };

            m_RealGraphClient = new GraphServiceClient(credential, scopes);
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Uses the first eight characters of ClientId as the salt, e.g. ClientId "abcdefgh-1234"
        /// gives "abcdefgh"; a ClientId shorter than eight characters makes Substring throw
        /// ArgumentOutOfRangeException before any decryption.
        /// </summary>
        private static string Decyrptkey(IPop3MailClientConfiguration configuration)
        {
            var password = configuration.Key;
            var salt = configuration.ClientId.Substring(0, 8);
            var encryptor = new DesEncryption();
            var pass = encryptor.Decrypt(salt, password);
            return pass;
        }
        #endregion

        #region IPop3MailClient implementation

        /// <summary>
        /// Returns a new configured instance instead of configuring this one, because the Graph
        /// client and configuration fields are readonly and set only in the constructor.
        /// </summary>
        public IPop3MailClient GetClient(IPop3MailClientConfiguration configuration)
        {
            Logger.Debug(x => x.Message("Creating new instance of {0}", new object[] { "AzurePop3MailClient" }));
            return new AzurePop3MailClient(configuration);
        }

        public void Dispose()
        {
            // Only suppresses finalization; the Graph client and cached lists are not released
            // here.
            GC.SuppressFinalize(this);
        }

        public int GetMessageCount()
        {
            CheckClientCreated();

            // Re-queries the Inbox on every call, so the count reflects the mailbox now rather
            // than an earlier cache.
            SetInboxMessageCollectionFromUserContextAndMessageIsFromEdcs();

            // When the first page is empty this returns 0 without rebuilding m_UnreadMessages, so
            // a list from an earlier call stays in place.
            if (DoesInboxFolderCollectionContainMessages() == false)
                return 0;

            m_UnreadMessages = GetAllHmceEdcsResponseMessagesUnreadMessages();

            Logger.Debug(x => x.Message("Total number of messages currenlty wating to be processced: [{0}]", new object[] { m_UnreadMessages.Count }));

            return m_UnreadMessages.Count;
        }

        public IPop3MailMessageHeader GetMessageHeaders(int messageNumber)
        {
            CheckClientCreated();

            Logger.Debug(x => x.Message("Getting Message headers for message at index of {0}", new object[] { messageNumber }));

            if (DoesInboxFolderCollectionContainMessages() == false)
                return null;

            // The emptiness check tests the paged collection, not this list; an index outside
            // 0..Count-1 throws ArgumentOutOfRangeException.
            var messages = m_UnreadMessages[messageNumber];

            var subject = messages.Subject;
            // A message without From or an email address yields a null address instead of
            // throwing.
            var fromAddress = messages.From?.EmailAddress?.Address;

            Logger.Debug(x => x.Message("Setting message header: Subject: {0} From Address: {1}", new object[] { subject, fromAddress }));

            return new AzurePop3MailMessageHeader(subject, fromAddress);
        }

        public string[] GetMessagePartsAsStrings(int messageNumber)
        {
            Logger.Debug(x => x.Message("About to get Message Parts."));

            CheckClientCreated();

            if (DoesInboxFolderCollectionContainMessages() == false)
                return null;

            var attchedMessage = m_UnreadMessages[messageNumber];

            var returnString = new List<string>();

            // Without attachments, the single returned part is the body preview Graph supplies,
            // not the full body.
            if (attchedMessage.HasAttachments == false)
            {
                Logger.Debug(x => x.Message("Message has no attchements, this is propably an X.400 Inter-Personal Notification message."));
                returnString.Add(attchedMessage.BodyPreview);
                return returnString.ToArray();
            }

            // Only the first attachment is read; if the attachment page is empty, FirstOrDefault
            // gives null and the id becomes null.
            var attchmentId = GetRelatedAttchmentsFromMessage(attchedMessage).FirstOrDefault()?.Id;

            if (string.IsNullOrEmpty(attchmentId))
            {
                Logger.Warn(x => x.Message("Message from  contains no attchment ID."));
                // An empty array, unlike the null returned for an empty Inbox, marks a message
                // that reports attachments but gives no usable id.
                return Array.Empty<string>();
            }

            var serviceUrl = FetchAttchamentRequestUrlFromMessageId(attchedMessage, attchmentId);

            var result = GettingEdiFactMessageDataFromAttachment(serviceUrl);

            returnString.Add(result);

            return returnString.ToArray();
        }

        public void DiscardMessage(int messageNumber)
        {
            Logger.Debug(x => x.Message("About to discard message with index {0}", new object[] { messageNumber }));

            CheckClientCreated();

            Microsoft.Graph.Message message;

            // The list cached by GetMessageCount is preferred so the index resolves to the message
            // the caller counted.
            if (m_UnreadMessages != null)
            {
                Logger.Debug(x => x.Message("Found {0}", new object[] { m_UnreadMessages.Count }));

                // get the correct message based on index, can't use 'id' as it's basically a GUID
                message = m_UnreadMessages[messageNumber];
            }
            else
            {
                // Due to AZURE-126 is where we force a user logout/login, we must re-establish this connection so that we can catch the message in order to delete it.
                // To be honest, the m_UnreadMessages must be being used as a collection cache so that we don't retrieve everything from AZURE each time
                Logger.Debug(x => x.Message("No unread messages found. Going to assume this is because we have tried to reconnect to the {0}", new object[] { nameof(IPop3MailClient) }));
                // With no cache, the Inbox is queried again and the list rebuilt, and the index is
                // resolved against this fresh list.
                SetInboxMessageCollectionFromUserContextAndMessageIsFromEdcs();
                m_UnreadMessages = GetAllHmceEdcsResponseMessagesUnreadMessages();
                message = m_UnreadMessages[messageNumber];
            }

            try
            {
                // The cached list is not changed after deletion, so later indexes in the same pass
                // still point at the messages originally counted; Wait surfaces failures as
                // AggregateException.
                m_RealGraphClient
                    .Users[m_Configuration.UserName]
                    .Messages[$"{message.Id}"]
                    .Request()
                    .DeleteResponseAsync().Wait();
            }
            catch (AggregateException ex)
            {
                // Logs the inner exception, which carries the Graph error, then rethrows the
                // original AggregateException with its stack trace.
                Logger.Error(x => x.Message("Aggregate error occurred with the following inner exception: {0}", new object[] { ex.InnerException }));
                throw;
            }
        }

        public Stream GenerateEmlMessage(int messageNumber)
        {
            Logger.Debug(x => x.Message("About to generate EML message for message index {0}", new object[] { messageNumber }));

            if (DoesInboxFolderCollectionContainMessages() == false)
                return null;

            var message = m_UnreadMessages[messageNumber];

            // The attachments are fetched only to log their absence; the stream is built from the
            // whole message either way.
            var attachments = GetRelatedAttchmentsFromMessage(message);

            if (attachments == null || attachments.Count == 0)
            {
                Logger.Debug(x => x.Message("Message contains no attchments. This is probably the X.400 Inter-Personal Notification message"));
            }

            return CreateStreamFromAttachment(message);
        }

        #endregion


        /// <summary>
        /// Copies from the stream's current position to its end into memory; the input stream is
        /// not disposed here.
        /// </summary>
        public byte[] GetByteArrayFromMemoryStream(Stream input)
        {
            using (var ms = new MemoryStream())
            {
                input.CopyTo(ms);
                return ms.ToArray();
            }
        }

        private string GettingEdiFactMessageDataFromAttachment(string requestUrl)
        {
            Logger.Debug(x => x.Message("Fetching EDIFACT data from Attchment"));

            // Appending /$value asks Graph for the attachment's raw content, and
            // ResponseContentRead buffers the whole body before the stream is returned.
            var openStreamTask = new AttachmentBaseContentRequestBuilder($"{requestUrl}/$value", m_RealGraphClient)
                .Request()
                .GetAsync(CancellationToken.None, HttpCompletionOption.ResponseContentRead);

            var openStreamResult = openStreamTask.Result;

            var openStreamResultAsArray = GetByteArrayFromMemoryStream(openStreamResult);

            // Encoding.Default is used, so the decoded text depends on the runtime's default
            // encoding.
            return Encoding.Default.GetString(openStreamResultAsArray);
        }

        private IMessageAttachmentsCollectionPage GetRelatedAttchmentsFromMessage(Microsoft.Graph.Message message)
        {
            Logger.Debug(x => x.Message("Fetching all Attachments related to currently processing message"));

            // Only the first page of attachments is returned; its NextPageRequest is not followed.
            return m_RealGraphClient.Users[m_Configuration.UserName]
                                     .Messages[message.Id]
                                     .Attachments
                                     .Request()
                                     .GetAsync(CancellationToken.None).Result;
        }

        private string FetchAttchamentRequestUrlFromMessageId(Microsoft.Graph.Message message, string attachementId)
        {
            Logger.Debug(x => x.Message("Fetching attachment URL"));

            // Composes the request URL from the builders only; no HTTP request is sent here.
            return m_RealGraphClient.Users[m_Configuration.UserName]
                                    .Messages[message.Id]
                                    .Attachments[attachementId]
                                    .RequestUrl;
        }

        private List<Microsoft.Graph.Message> GetAllHmceEdcsResponseMessagesUnreadMessages()
        {
            var returnMessages = new List<Microsoft.Graph.Message>();

            // Example: with pages P1, P2, P3, the loop fetches and appends P2 then P3, and P1 is
            // appended after the loop, so the order is P2, P3, P1 and index 0 is P2's first
            // message whenever more than one page exists.
            var page = m_InboxFolderMessagesCollection;

            // Stops at the first page without a NextPageRequest; each fetch blocks on Result.
            while (page.NextPageRequest != null)
            {
                Logger.Debug(x => x.Message("Processing next set of paged messages"));

                page = page.NextPageRequest.GetAsync().Result;
                returnMessages.AddRange(page);
            }

            Logger.Debug(x => x.Message("Processing current page"));
            returnMessages.AddRange(m_InboxFolderMessagesCollection.CurrentPage);
            return returnMessages;
        }

        private void SetInboxMessageCollectionFromUserContextAndMessageIsFromEdcs()
        {
            Logger.Debug(x => x.Message("About to retreive all Inbox messages for user {0} from allowed senders (stest@smtptest.hmce.gov.uk or edcs@edcsdata.hmce.gov.uk)", new[] { m_Configuration.UserName }));
            
            // The OData filter keeps only messages from two fixed sender addresses; read state is
            // not filtered, so read messages are returned as well.
            m_InboxFolderMessagesCollection = m_RealGraphClient.Users[m_Configuration.UserName]
                .MailFolders["Inbox"]
                .Messages
                .Request()
                .Filter("(from/emailAddress/address) eq 'stest@smtptest.hmce.gov.uk' or (from/emailAddress/address) eq 'edcs@edcsdata.hmce.gov.uk'")
                .GetAsync().Result;
        }

        private bool DoesInboxFolderCollectionContainMessages()
        {
            // Only the first page is checked, so an empty first page counts as no messages at all.
            if (m_InboxFolderMessagesCollection == null || m_InboxFolderMessagesCollection.CurrentPage.Any() == false)
            {
                Logger.Debug(x => x.Message("No messages found in inbox"));
                return false;
            }

            return true;
        }

        private Stream CreateStreamFromAttachment(Microsoft.Graph.Message message)
        {
            Logger.Debug(x => x.Message("About to get attachment data as stream"));

            // Appending /$value to the message URL returns the message's raw MIME content, which
            // is why the stream can serve as EML.
            return new MessageContentRequestBuilder($"{m_RealGraphClient.Users[m_Configuration.UserName].Messages[message.Id].RequestUrl}/$value", m_RealGraphClient)
                .Request()
                .GetAsync(CancellationToken.None, HttpCompletionOption.ResponseContentRead).Result;
        }

        private void CheckClientCreated()
        {
            // Only the parameterless constructor leaves this null.
            if (m_RealGraphClient == null)
            {
                throw new InvalidOperationException("Create a client by calling 'Get Client' before using.");
            }
        }

        /// <summary>
        /// GetCurrentMethod in a static initializer resolves to the type initializer, whose
        /// DeclaringType is this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly GraphServiceClient m_RealGraphClient;
        private readonly IPop3MailClientConfiguration m_Configuration;

        /// <summary>
        /// First page of the filtered Inbox query; replaced by GetMessageCount and by
        /// DiscardMessage when no cache exists.
        /// </summary>
        private IMailFolderMessagesCollectionPage m_InboxFolderMessagesCollection;

        /// <summary>
        /// Index-addressable cache of all filtered messages across pages; null until first built.
        /// </summary>
        private List<Microsoft.Graph.Message> m_UnreadMessages;
    }
}
