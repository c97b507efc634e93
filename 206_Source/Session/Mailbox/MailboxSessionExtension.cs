/*
 * Session extension that WCF attaches to an instance context, fronting one in-memory mailbox per
 * extension. Attach and Detach only log, while PostMail, RetrieveMail and PurgeOldEvents pass
 * straight through to the MessagesMailbox made in the constructor, so queued mail lasts as long as
 * the extension stays in its context.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.Properties;
using CYRETIX.Sequoia.Service.Common.Session.Mailbox;
using CYRETIX.Sequoia.Service.Common.Session;

namespace CYRETIX.Sequoia.Service.Common.Session.Mailbox {
    public class MailboxSessionExtension : IMailboxSessionExtension
    {
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created once per extension and never replaced, so all calls on this extension share the
        /// same queue.
        /// </summary>
        private readonly IMailbox m_Mailbox;

        public MailboxSessionExtension()
        {
            m_Mailbox = new MessagesMailbox();
        }

        #region IExtension<InstanceContext> Members

        public void Attach(InstanceContext owner)
        {
            Logger.Debug(
                "A MailboxSessionExtension has been attached to the InstanceContext");
        }

        public void Detach(InstanceContext owner)
        {
            Logger.Debug(
                "A MailboxSessionExtension has been detached from the InstanceContext");
        }

        #endregion

        public void PostMail(string mailTitle, string mailBody)
        {
            m_Mailbox.PostMessage(mailTitle, mailBody);
        }

        public void PurgeOldEvents(TimeSpan timespan)
        {
            m_Mailbox.PurgeOldEvents(timespan);
        }

        public IMailMessage[] RetrieveMail()
        {
            return m_Mailbox.RetrieveMessages();
        }
    }
}
