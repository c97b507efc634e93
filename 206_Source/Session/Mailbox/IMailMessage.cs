/*
 * Read-only contract for a mail message's title, content and time.
 */
using System;

namespace CYRETIX.Sequoia.Service.Common.Session.Mailbox
{
    public interface IMailMessage
    {
        string Title { get; }
        string Content { get; }
        DateTime MessageTime { get;  }
    }
}
