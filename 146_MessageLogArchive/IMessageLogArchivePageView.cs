using System.Linq;

namespace CYRETIX.Sequoia.Toolbox.MessageLogArchiveAddin
{
    // Not in the first commit: the view contract that MessageLogArchivePagePresenter drives.
    public interface IMessageLogArchivePageView
    {
        string Text { get; set; }

        IQueryable<MessageLogArchive> QueriableSource { set; }

        void SetPresenter(IMessageLogArchivePagePresenter presenter);

        void EnableSearchButton(bool enabled);
    }
}
