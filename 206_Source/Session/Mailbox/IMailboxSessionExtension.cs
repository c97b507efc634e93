/*
 * WCF instance-context extension that posts mail, retrieves messages as an array, and purges old
 * events given a time span.
 */
using System;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Service.Common.Session.Mailbox
{
    public interface IMailboxSessionExtension : IExtension<InstanceContext>
    {
        void PostMail(string mailTitle, string mailBody);
        void PurgeOldEvents(TimeSpan timespan);
        IMailMessage[] RetrieveMail();
    }
}
