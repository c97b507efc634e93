/*
 * Ignores every message routed to it: HandleNotificationMessage only writes a debug log with the
 * notification's LRN and sets AbortMessage to true. It updates no declaration, publishes nothing
 * and leaves MessageStatus unset.
 */
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    public class ResNotificationProcessor : NotificationProcessorBase
    {
        public override string MessageStatus { get; set; }

        public override bool AbortMessage { get; set; }

        public ResNotificationProcessor(IUnityContainer container) : base(container)
        {
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            //currently don't do anything with RES MessageTypes
            Logger.Debug(x => x.Message("An RES message has been received for Declaration with LRN: [{0}]. " +
                "This message should be ignored.", messageNotification.LocalReferenceNumber));
            // Setting AbortMessage is this processor's only outcome; the LRN is the only
            // notification field it reads.
            AbortMessage = true;
        }
    }
}
