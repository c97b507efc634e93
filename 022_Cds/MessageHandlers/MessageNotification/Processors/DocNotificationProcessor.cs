namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;

    using Microsoft.Practices.Unity;

    public class DocNotificationProcessor : NotificationProcessorBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public override string MessageStatus
        {
            get;
            set;
        }

        public override bool AbortMessage
        {
            get;
            set;

        }

        public DocNotificationProcessor(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// The handle documentary examination notification.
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
            

            var declarationStatusLookup = GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);
            MessageStatus = declarationStatusLookup.Description;


            // update declarationStatus
            UpdateDeclarationStatus(declarationIdentifier, declarationStatusLookup, messageNotification.ActionDateUtc);

            // get the declaration
            var declaration = GetDeclaration(declarationIdentifier);

            // update Mrn
            UpdateDeclarationWithMrn(messageNotification, declaration);

            // Publish declaration status update pub sub notification
            PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);

            // CR 17 Notify The trade user with important declaration status
            NotifyUserOfImportantDeclarationStatus(
                messageNotification,
                declaration,
                declarationIdentifier,
                declarationStatusLookup,
                "CUSDEC",
                null);

            if (declaration.IsTraderDressRehearsal)
            {
                Logger.Debug(x => x.Message("Declaration is a trader test reherasal no need to publish cdsDeclarationDocumentaryExaminationRequiredNotification")); 
            }
            else
            {
                Logger.Debug(x => x.Message("Publishing cdsDeclarationDocumentaryExaminationRequiredNotification")); 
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
            var payload = new CdsDeclarationDocumentaryExaminationRequiredNotificationInternalPayload
            {
                LocalReferenceNumber = messageNotification.LocalReferenceNumber
            };

            var serializer = new XmlSerialization();
            var serializedMessage = serializer.SerializeObjectToXml(payload);

            PublishPublicationMessage(serializedMessage, "cdsDeclarationDocumentaryExaminationRequiredNotification");

        }
    }
}
