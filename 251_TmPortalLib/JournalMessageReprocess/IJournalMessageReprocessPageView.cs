/*
 * Contract for the journal view: it receives its presenter and is given the list of journal
 * messages to show.
 */
using System.Collections.Generic;


namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.JournalMessageReprocess
{
    public interface IJournalMessageReprocessPageView
    {
        #region Methods

        void SetJournalPresenter(IJournalMessageReprocessPagePresenter journalPagePresenter);
        void SetJournalMessages(List<JournalMessageInformation> listJournalMessage);

        #endregion
    }
}
