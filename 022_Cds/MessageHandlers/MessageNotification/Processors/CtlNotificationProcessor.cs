namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;

    using Microsoft.Practices.Unity;

    public class CtlNotificationProcessor : NotificationProcessorBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);



        public override string MessageStatus { get; set; }

        /// <summary>
        /// if this flag is true we dont process the message
        /// </summary>
        public override bool AbortMessage { get; set; }

        public CtlNotificationProcessor(IUnityContainer container)
            : base(container)
        {
        }



        /// <summary>
        /// The handle physical check notification.
        /// </summary>
        /// <param name="messageNotification">
        /// The message notification.
        /// </param>
        /// <param name="declarationIdentifier">
        /// The declaration identifier.
        /// </param>
        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            //we are ignoring firstpass messages because 
            //we know that another message will come in soon which is simmilar to this message
            if (messageNotification.DeclarationStatusCode == 0)
            {
                AbortMessage = true;
                return;
            }

            
            // find message status
            var declarationStatusLookup = GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);
            MessageStatus = declarationStatusLookup.Description;


            // update declarationStatus
            UpdateDeclarationStatus(declarationIdentifier, declarationStatusLookup, messageNotification.ActionDateUtc);

            // get the declaration
            var declaration = GetDeclaration(declarationIdentifier);

            // update LRN and MRN
            UpdateDeclarationWithMrn(messageNotification, declaration);

            // Publish declaration status update pub sub notification
            PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);

            //notify user the ctl message has been received 
            NotifyUserOfImportantDeclarationStatus(
                messageNotification,
                declaration,
                declarationIdentifier,
                declarationStatusLookup,
                "CUSDEC",
                null);

            if (declaration.IsTraderDressRehearsal)
            {
                Logger.Debug(x => x.Message("Declaration is a Trader test reherasal no need to publish cdsDeclarationPhysicalCheckRequiredNotification event for LRN matching [{0}]", messageNotification.LocalReferenceNumber));
            }
            else
            {
                Logger.Debug(x => x.Message("Publishing cdsDeclarationPhysicalCheckRequiredNotification event for LRN matching [{0}]", messageNotification.LocalReferenceNumber));
                PublishDocumentaryExaminationRequiredEvent(messageNotification);    
            }

            
        }

        /// <summary>
        /// The publish documentary examination required event.
        /// </summary>
        /// <param name="messageNotification">
        /// The message notification.
        /// </param>
        private void PublishDocumentaryExaminationRequiredEvent(ICdsMessageNotification messageNotification)
        {
            var payload = new CdsDeclarationPhysicalCheckRequiredNotificationInternalPayload
            {
                LocalReferenceNumber = messageNotification.LocalReferenceNumber,
            };

            var serializer = new XmlSerialization();
            var serializedMessage = serializer.SerializeObjectToXml(payload);

            PublishPublicationMessage(serializedMessage, "cdsDeclarationPhysicalCheckRequiredNotification");


            
        }
    }
}
