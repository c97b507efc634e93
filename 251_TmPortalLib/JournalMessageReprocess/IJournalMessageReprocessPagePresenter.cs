/*
 * Journal variant of the control presenter; it adds its journal view and commands for journal
 * message selection and saving a message.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.JournalMessageReprocess
{
    public interface IJournalMessageReprocessPagePresenter : IMessageReprocessControlPresenter
    {
        #region Properties

        IJournalMessageReprocessPageView JournalMessageReprocessView { get; }
        ICommand JournalMessageSelected { get; }
        ICommand SaveMessageCommand { get; }
        #endregion
    }
}
