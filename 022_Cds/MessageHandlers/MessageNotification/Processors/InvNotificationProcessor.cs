using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    /// <summary>
    /// Processes MegHandler notification messages of type INV from Helios
    /// </summary>
    public class InvNotificationProcessor : NotificationProcessorBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets or sets the message status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        public override string MessageStatus { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [abort message].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [abort message]; otherwise, <c>false</c>.
        /// </value>
        public override bool AbortMessage { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvNotificationProcessor"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public InvNotificationProcessor(IUnityContainer container)
            : base(container)
        {
        }
        
        /// <summary>
        /// Handles the notification message of INV message type.
        /// Updates the status of a CDS Declaration, if Helios has received such a message
        /// </summary>
        /// <param name="messageNotification">A CdsMessageNotification - from Helios</param>
        /// <param name="declarationIdentifier">The CDS declaration Identifier</param>
        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            var cdsDeclarationStatus = GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);
            MessageStatus = cdsDeclarationStatus.Description;

            //unlink any material the declaration to agent inventories - this allows the material to go down a removal flow
            UnlinkCdsDeclarationFromAgentInventory(declarationIdentifier);

            UpdateDeclarationStatus(declarationIdentifier, cdsDeclarationStatus, messageNotification.ActionDateUtc);

            //Get reloaded declaration
            var declaration = GetDeclaration(declarationIdentifier);

            UpdateDeclarationWithMrn(messageNotification, declaration);

            PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);

            DeleteRelatedWorksheetTransitionalData(declarationIdentifier);

            //Notify the user of the important status change
            NotifyUserOfImportantDeclarationStatus(messageNotification, declaration, declarationIdentifier, cdsDeclarationStatus, "CUSDECXTC", null);

            //Reset Cds removal
            if (ShouldFinaliseRemovalsAssocaitedToCdsDeclaration(declaration))
            {
                ResetRemovalAssociatedToCdsDeclaration(declarationIdentifier, declaration);
            }
        }

        /// <summary>
        /// Removes any association AgentInventory may have with CDS Declaration.
        /// This allows the material to go down a normal declaration flow.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        private void UnlinkCdsDeclarationFromAgentInventory(IEntityIdentifier declarationIdentifier)
        {
            try
            {
                EntityLinkingServiceClient.UnlinkCdsDeclarationFromAgentInventory(declarationIdentifier);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message(
                    string.Format("An unexpected exception occured when attempting to unlink AgentInventory from CDS Declaration ID: [{0}]", declarationIdentifier.Id)).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Gets any transitional data associated to CDS declaration and deletes it.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        private void DeleteRelatedWorksheetTransitionalData(IEntityIdentifier declarationIdentifier)
        {
            try
            {
                var transitionalData = GetCdsWorksheetTransitionalData(declarationIdentifier);

                if (!transitionalData.Any())
                {
                    Logger.Debug(x => x.Message("No CDS worksheet transitional data returned for DeclarationID: [{0}]", declarationIdentifier.Id));
                    return;
                }

                DeleteCdsWorksheetTransitionalData(transitionalData.Select(x => DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(x.TransitionalRow)).ToList());
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to Invoke CDS Worksheet Service " +
                    string.Format("To delete related transitional data for CDS Declaration ID: [{0}]", declarationIdentifier.Id)).Exception(e));
                throw;
            }
        }

        #region Helpers

        /// <summary>
        /// Gets the last transmitted CUSDEC XTC delation message.
        /// </summary>
        /// <param name="messages">The messages.</param>
        /// <returns></returns>
        private static ICdsMessage GetLastTransmittedDelationMessage(IList<ICdsMessage> messages)
        {
            Logger.Debug(x => x.Message("Getting latest CUSDEC XTC message"));
            return messages.Where(x => x.MessageType.Equals("CUSDECXTC", StringComparison.InvariantCultureIgnoreCase))
                .OrderByDescending(x => x.CreationDate).FirstOrDefault();
        }

        /// <summary>
        /// Resets the removal associated to CDS declaration.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        /// <param name="declaration">The declaration.</param>
        private void ResetRemovalAssociatedToCdsDeclaration(IEntityIdentifier declarationIdentifier, ICdsDeclaration declaration)
        {
            Logger.Debug(x => x.Message("About to reset warehouse removals associated to CDS declaration matching LRN: [{0}]", declaration.LocalReferenceNumber));

            var lastcuscdecxtcMsg = GetLastTransmittedDelationMessage(GetCdsDeclarationMessages(declaration.LocalReferenceNumber));


            if (lastcuscdecxtcMsg == null)
            {
                Logger.Warn(x => x.Message("No deletion message (CUSDECXTC) found assocaited to declaration matching LRN: {0}. Unable to reset declaration removals associated to CDS Declaration.", declaration.LocalReferenceNumber));
                return;
            }
            
            Logger.Debug(x => x.Message("About to invoke Customs Warehousing Service Client to Reset CDS Declaration Removals"));

            CustomsWarehousingServiceClient.Credential.UserId = UserServiceClient.GetUserInformationByName(lastcuscdecxtcMsg.Request.SubmittedBy).Id;
            CustomsWarehousingServiceClient.ResetCdsDeclarationRemovals(declarationIdentifier);
        }
        #endregion
    }
}
