/*
 * Contract for listing JournalMessageInformation items through All, Today, LastHours and Empty,
 * and for fetching one item by a message id string.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.JournalMessageReprocess
{
    public interface IJournalMessageProvider
    {
        #region Methods

        List<JournalMessageInformation> All();
        List<JournalMessageInformation> Today();
        List<JournalMessageInformation> LastHours();
        List<JournalMessageInformation> Empty();
        JournalMessageInformation GetMessageByMessageId(string messageId);
        #endregion
    }
}
