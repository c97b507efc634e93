// Stand-in for Microsoft.Graph (Microsoft Graph client library, v4 API): the request builders the parts call, each
// naming a Graph REST resource (RequestUrl) and sending the request through the client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Microsoft.Graph
{
    public class BaseRequestBuilder
    {
        public BaseRequestBuilder(string requestUrl, IBaseClient client)
        {
            RequestUrl = requestUrl;
            Client = client;
        }

        public string RequestUrl { get; private set; }

        public IBaseClient Client { get; private set; }

        protected string AppendSegmentToRequestUrl(string segment)
        {
            return RequestUrl + "/" + segment;
        }
    }

    public class GraphResponse : IDisposable
    {
        public GraphResponse(HttpResponseMessage httpResponseMessage)
        {
            HttpResponseMessage = httpResponseMessage;
        }

        public HttpResponseMessage HttpResponseMessage { get; private set; }

        public System.Net.HttpStatusCode StatusCode { get { return HttpResponseMessage.StatusCode; } }

        public void Dispose()
        {
            HttpResponseMessage.Dispose();
        }
    }

    public class UsersCollectionRequestBuilder : BaseRequestBuilder
    {
        public UsersCollectionRequestBuilder(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        public UserRequestBuilder this[string id] { get { return new UserRequestBuilder(AppendSegmentToRequestUrl(Uri.EscapeDataString(id)), Client); } }
    }

    public class UserRequestBuilder : BaseRequestBuilder
    {
        public UserRequestBuilder(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        public UserMessagesCollectionRequestBuilder Messages { get { return new UserMessagesCollectionRequestBuilder(AppendSegmentToRequestUrl("messages"), Client); } }

        public UserMailFoldersCollectionRequestBuilder MailFolders { get { return new UserMailFoldersCollectionRequestBuilder(AppendSegmentToRequestUrl("mailFolders"), Client); } }

        public UserSendMailRequestBuilder SendMail(Message message, bool? saveToSentItems = null)
        {
            return new UserSendMailRequestBuilder(AppendSegmentToRequestUrl("sendMail"), Client, message, saveToSentItems);
        }
    }

    public class UserMessagesCollectionRequestBuilder : BaseRequestBuilder
    {
        public UserMessagesCollectionRequestBuilder(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        public MessageRequestBuilder this[string id] { get { return new MessageRequestBuilder(AppendSegmentToRequestUrl(Uri.EscapeDataString(id)), Client); } }
    }

    public class MessageRequestBuilder : BaseRequestBuilder
    {
        public MessageRequestBuilder(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        public MessageAttachmentsCollectionRequestBuilder Attachments { get { return new MessageAttachmentsCollectionRequestBuilder(AppendSegmentToRequestUrl("attachments"), Client); } }

        public MessageRequest Request() { return new MessageRequest(RequestUrl, Client); }
    }

    public class MessageRequest : BaseRequestBuilder
    {
        public MessageRequest(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        /// <summary>Deletes the message.</summary>
        public async Task<GraphResponse> DeleteResponseAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return new GraphResponse(await ((GraphServiceClient)Client).SendAsync(HttpMethod.Delete, RequestUrl, null, cancellationToken, HttpCompletionOption.ResponseContentRead).ConfigureAwait(false));
        }
    }

    public class MessageAttachmentsCollectionRequestBuilder : BaseRequestBuilder
    {
        public MessageAttachmentsCollectionRequestBuilder(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        public AttachmentRequestBuilder this[string id] { get { return new AttachmentRequestBuilder(AppendSegmentToRequestUrl(Uri.EscapeDataString(id)), Client); } }

        public MessageAttachmentsCollectionRequest Request() { return new MessageAttachmentsCollectionRequest(RequestUrl, Client); }
    }

    public class AttachmentRequestBuilder : BaseRequestBuilder
    {
        public AttachmentRequestBuilder(string requestUrl, IBaseClient client) : base(requestUrl, client) { }
    }

    public class MessageAttachmentsCollectionRequest : BaseRequestBuilder
    {
        public MessageAttachmentsCollectionRequest(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        /// <summary>The message's attachments (one page: Graph does not page attachments).</summary>
        public async Task<IMessageAttachmentsCollectionPage> GetAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            var page = new MessageAttachmentsCollectionPage();
            var json = await ((GraphServiceClient)Client).GetJsonAsync(RequestUrl, cancellationToken).ConfigureAwait(false);
            // Items are always read as plain Attachment objects, so @odata.type is ignored and
            // ContentBytes is lost, unlike the real library, which builds a FileAttachment for
            // file attachments.
            page.AddRange(json["value"].ToObject<List<Attachment>>(GraphServiceClient.Serializer));
            return page;
        }
    }

    public class UserMailFoldersCollectionRequestBuilder : BaseRequestBuilder
    {
        public UserMailFoldersCollectionRequestBuilder(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        public MailFolderRequestBuilder this[string id] { get { return new MailFolderRequestBuilder(AppendSegmentToRequestUrl(Uri.EscapeDataString(id)), Client); } }
    }

    public class MailFolderRequestBuilder : BaseRequestBuilder
    {
        public MailFolderRequestBuilder(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        public MailFolderMessagesCollectionRequestBuilder Messages { get { return new MailFolderMessagesCollectionRequestBuilder(AppendSegmentToRequestUrl("messages"), Client); } }
    }

    public class MailFolderMessagesCollectionRequestBuilder : BaseRequestBuilder
    {
        public MailFolderMessagesCollectionRequestBuilder(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        public MailFolderMessagesCollectionRequest Request() { return new MailFolderMessagesCollectionRequest(RequestUrl, Client); }
    }

    public class MailFolderMessagesCollectionRequest : BaseRequestBuilder, IMailFolderMessagesCollectionRequest
    {
        private string m_Filter;

        public MailFolderMessagesCollectionRequest(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        /// <summary>Adds an OData $filter to the request.</summary>
        public MailFolderMessagesCollectionRequest Filter(string value)
        {
            m_Filter = value;
            return this;
        }

        /// <summary>One page of the folder's messages; NextPageRequest asks for the next one (null on the last page).</summary>
        public async Task<IMailFolderMessagesCollectionPage> GetAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            var url = m_Filter == null ? RequestUrl : RequestUrl + (RequestUrl.Contains("?") ? "&" : "?") + "$filter=" + Uri.EscapeDataString(m_Filter);
            var json = await ((GraphServiceClient)Client).GetJsonAsync(url, cancellationToken).ConfigureAwait(false);
            var page = new MailFolderMessagesCollectionPage();
            page.AddRange(json["value"].ToObject<List<Message>>(GraphServiceClient.Serializer));
            var nextLink = (string)json["@odata.nextLink"];
            if (nextLink != null)
            {
                page.NextPageRequest = new MailFolderMessagesCollectionRequest(nextLink, Client);
            }

            return page;
        }
    }

    public class UserSendMailRequestBuilder : BaseRequestBuilder
    {
        private readonly Message m_Message;
        private readonly bool? m_SaveToSentItems;

        public UserSendMailRequestBuilder(string requestUrl, IBaseClient client, Message message, bool? saveToSentItems) : base(requestUrl, client)
        {
            m_Message = message;
            m_SaveToSentItems = saveToSentItems;
        }

        public UserSendMailRequest Request() { return new UserSendMailRequest(RequestUrl, Client, m_Message, m_SaveToSentItems); }
    }

    public class UserSendMailRequest : BaseRequestBuilder
    {
        private readonly Message m_Message;
        private readonly bool? m_SaveToSentItems;

        public UserSendMailRequest(string requestUrl, IBaseClient client, Message message, bool? saveToSentItems) : base(requestUrl, client)
        {
            m_Message = message;
            m_SaveToSentItems = saveToSentItems;
        }

        /// <summary>Sends the message.</summary>
        public async Task PostAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            var body = new JObject { ["message"] = JObject.FromObject(m_Message, GraphServiceClient.Serializer) };
            if (m_SaveToSentItems.HasValue)
            {
                body["saveToSentItems"] = m_SaveToSentItems.Value;
            }

            var content = new StringContent(body.ToString(), System.Text.Encoding.UTF8, "application/json");
            (await ((GraphServiceClient)Client).SendAsync(HttpMethod.Post, RequestUrl, content, cancellationToken, HttpCompletionOption.ResponseContentRead).ConfigureAwait(false)).Dispose();
        }
    }

    /// <summary>The raw content ($value) of a resource.</summary>
    public class ContentRequest : BaseRequestBuilder
    {
        public ContentRequest(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        public async Task<Stream> GetAsync(CancellationToken cancellationToken = default(CancellationToken), HttpCompletionOption completionOption = HttpCompletionOption.ResponseContentRead)
        {
            var response = await ((GraphServiceClient)Client).SendAsync(HttpMethod.Get, RequestUrl, null, cancellationToken, completionOption).ConfigureAwait(false);
            return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
        }
    }

    public class AttachmentBaseContentRequestBuilder : BaseRequestBuilder
    {
        public AttachmentBaseContentRequestBuilder(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        public ContentRequest Request() { return new ContentRequest(RequestUrl, Client); }
    }

    public class MessageContentRequestBuilder : BaseRequestBuilder
    {
        /// <summary>
        /// The request URL is used as given, while the real MessageRequestBuilder has a Content
        /// property that builds this builder with "/$value" appended; here no builder returns one.
        /// </summary>
        public MessageContentRequestBuilder(string requestUrl, IBaseClient client) : base(requestUrl, client) { }

        public ContentRequest Request() { return new ContentRequest(RequestUrl, Client); }
    }
}
