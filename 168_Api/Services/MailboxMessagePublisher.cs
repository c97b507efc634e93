/*
 * Publishes an API message by posting its event name and content to the mailbox extension on the
 * WCF instance context. The message is stored there and is not pushed to the client.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Service.Common.Session.Mailbox;
using IMailboxSessionExtension = CYRETIX.Sequoia.Service.Common.Session.Mailbox.IMailboxSessionExtension;

namespace CYRETIX.Sequoia.Api.Services
{
    // ReSharper disable UnusedMember.Global
    internal class MailboxMessagePublisher : IApiMessagePublisher
    {
        #region Implementation of IApiMessagePublisher

        public void PublishMessage(PublishedMessage message, InstanceContext instanceContext)
        {
            #region instanceContext.Extensions.Find<IMailboxSessionExtension>()
           
            // Find returns null when no mailbox extension is attached, and PostMail would then be
            // called on null and throw.
            instanceContext.Extensions.Find<IMailboxSessionExtension>().PostMail( message.EventName, message.Content );
            #endregion
        }

        #endregion
    }
    // ReSharper restore UnusedMember.Global
}
