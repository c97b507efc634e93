/*
 * Contract for a mailbox that accepts posted messages, returns them as an array, and purges old
 * events given a TimeSpan.
 */
using System;

namespace CYRETIX.Sequoia.Service.Common.Session.Mailbox
{
    public interface IMailbox
    {
        void PostMessage(string title, string body);
        IMailMessage[] RetrieveMessages();
        void PurgeOldEvents(TimeSpan timespan);
    }
}
