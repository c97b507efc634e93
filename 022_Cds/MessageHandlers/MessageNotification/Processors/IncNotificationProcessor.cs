/*
 * Handles a CDS notification only by setting MessageStatus to "Supp. Dec. Required". Unlike the
 * other processors, it does no lookup, declaration update, publish or user notification.
 */
namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Events;

    using Microsoft.Practices.Unity;

    public class IncNotificationProcessor : NotificationProcessorBase
    {
        public override string MessageStatus { get; set; }

        /// <summary>
        /// if this flag is true we dont process the message
        /// </summary>
        public override bool AbortMessage { get; set; }

        public IncNotificationProcessor(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Neither argument is read, so a null notification or identifier causes no error in this
        /// method.
        /// </summary>
        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            MessageStatus = "Supp. Dec. Required";

        }
    }
}
