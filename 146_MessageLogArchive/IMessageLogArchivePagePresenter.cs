namespace CYRETIX.Sequoia.Toolbox.MessageLogArchiveAddin
{
    // Not in the first commit: the presenter contract that MessageLogArchivePagePresenter implements and its view calls.
    public interface IMessageLogArchivePagePresenter
    {
        void Search(string searchString);
    }
}
