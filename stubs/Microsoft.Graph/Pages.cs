// Stand-in for Microsoft.Graph (Microsoft Graph client library, v4 API): the pages of a collection that Graph returns,
// with the request for the next page.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Graph
{
    public interface ICollectionPage<T> : IList<T>
    {
        IList<T> CurrentPage { get; }
    }

    public class CollectionPage<T> : List<T>, ICollectionPage<T>
    {
        public IList<T> CurrentPage { get { return this; } }
    }

    public interface IMessageAttachmentsCollectionPage : ICollectionPage<Attachment>
    {
    }

    public class MessageAttachmentsCollectionPage : CollectionPage<Attachment>, IMessageAttachmentsCollectionPage
    {
    }

    public interface IMailFolderMessagesCollectionRequest
    {
        Task<IMailFolderMessagesCollectionPage> GetAsync(CancellationToken cancellationToken = default(CancellationToken));
    }

    public interface IMailFolderMessagesCollectionPage : ICollectionPage<Message>
    {
        IMailFolderMessagesCollectionRequest NextPageRequest { get; }
    }

    public class MailFolderMessagesCollectionPage : CollectionPage<Message>, IMailFolderMessagesCollectionPage
    {
        public IMailFolderMessagesCollectionRequest NextPageRequest { get; internal set; }
    }
}
