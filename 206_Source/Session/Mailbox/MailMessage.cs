/*
 * Immutable mail item stamped with local time when it is built. Equality and hash use only title
 * and content, so two messages with the same text compare equal even when they were posted at
 * different times.
 */
using System;

namespace CYRETIX.Sequoia.Service.Common.Session.Mailbox
{
    public class MailMessage : IMailMessage
    {

        #region Implementation of IMailMessage

        public string Title { get; private set; }
        public string Content { get; private set; }
        public DateTime MessageTime { get; }

        public MailMessage(string title, string content)
        {
            Title = title;
            Content = content;
            MessageTime = DateTime.Now;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is MailMessage))
            {
                return false;
            }
            return ((MailMessage)obj).Title == Title && ((MailMessage)obj).Content == Content;
        }

        public override int GetHashCode()
        {
            // The result is 23*37*37 + 37*titleHash + contentHash, that is 31487 + 37t + c;
            // unchecked lets overflow wrap instead of throwing.
            int hash = 23;
            unchecked
            {
                hash = hash * 37 + Title.GetHashCode();
                hash = hash * 37 + Content.GetHashCode();
            }
            return hash;
        }

        #endregion
    }
}
