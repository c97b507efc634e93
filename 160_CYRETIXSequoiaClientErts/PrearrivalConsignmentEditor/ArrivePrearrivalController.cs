/*
 * Arrives a pre-arrival inventory record by sending an arrival notification for it.
 * ArriveConsignment re-reads the record by its ID, passes it through CheckConsignmentForArrival,
 * and calls the message processing service only if that check returns true. The check shows alerts
 * or yes/no prompts through the message box service. A failed send is reported in an error dialog
 * rather than thrown. A single persistence controller is created in the constructor and reused for
 * every fetch this instance makes.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Erts.PrearrivalConsignmentEditor
{
    public class ArrivePrearrivalController : IErtsArrivePrearrivalController
    {
        #region Service Dependencies

        protected IMessageBoxService MessageBoxService { get; set; }

        protected ISendMessageService SendMessageService { get; set; }

        protected IPersistenceControllerService PersistenceControllerService { get; set; }

        protected IClientQuanebexMessageProcessingService ClientQuanebexMessageProcessingService { get; set; }

        #endregion

        #region Data

        #region Controllers

        protected IPersistenceController PersistenceController { get; set; }

        #endregion

        #endregion

        public ArrivePrearrivalController(IMessageBoxService messageBoxService,
                                        ISendMessageService sendMessageService,
                                        IPersistenceControllerService persistenceControllerService,
                                        IClientQuanebexMessageProcessingService clientQuanebexMessageProcessingService)
        {
            MessageBoxService = messageBoxService;
            SendMessageService = sendMessageService;
            PersistenceControllerService = persistenceControllerService;
            ClientQuanebexMessageProcessingService = clientQuanebexMessageProcessingService;

            // Created once per instance, so every ArriveConsignment call on this object fetches
            // through the same controller.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
        }

        public void ArriveConsignment(ErtsInventory ertsInventory)
        {
            // The passed entity is used only for its ID; the checks run against the copy fetched
            // here. Indexing [0] requires that the ID still matches a stored record.
            var keyList = new PrimaryKeyList(new PrimaryKey(typeof(ErtsInventory), ertsInventory.ErtsInventoryID));
            var selectedInventory = FetchTheEntities(keyList)[0];

            if (!CheckConsignmentForArrival(selectedInventory))
            {
                return;
            }

            try
            {
                // Only the ID is passed, so the send works from the service's own view of the
                // record, not this fetched copy.
                ClientQuanebexMessageProcessingService.SendArrivalNotification(selectedInventory.ErtsInventoryID);
            }
            catch (Exception ex)
            {
                // Any exception ends here with a single OK button and is not rethrown, so the
                // caller cannot tell a failed send from a successful one.
                MessageBoxService.PromptCustom(new CustomDialogConfig
                {
                    MainIcon = DialogIcon.Error,
                    WindowTitle = Resources.ErtsSendFailedCaption,
                    MainInstruction = Resources.ErtsSendFailedMessage,
                    MessageText = Resources.ErtsSendFailedText,
                    FooterText = ex.Message,
                    Buttons = new[] { new CustomDialogButton((int)PromptConfirmResult.OK, Resources.OkCaption) }
                });
            }
        }

        private IList<ErtsInventory> FetchTheEntities(PrimaryKeyList keyList)
        {
            return PersistenceController.FetchEntities<ErtsInventory>(keyList, QueryStrategy.DataSourceOnly);
        }

        /// <summary>
        /// Returns true only after the user answers Yes. The two refusals are checked before any
        /// prompt, so a refused record never reaches a confirmation question.
        /// </summary>
        private bool CheckConsignmentForArrival(ErtsInventory inventory)
        {
            if (!inventory.IsPreArrival)
            {
                MessageBoxService.Alert(Resources.ArrivePrearrivalCaption, Resources.ArriveNonPrearrivalConsignmentMessage, Resources.ArriveNonPrearrivalConsignmentText);
                return false;
            }

            // A house consignment is refused while its parent is still pre-arrival.
            // ReferenceEquals needs the category lookup to return the same instance the inventory
            // holds in its persistence manager.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(inventory.ParentErtsInventory) &&
                ReferenceEquals(inventory.ConsignmentCategory, ConsignmentCategory.PreArrivalHouseConsignment(inventory.PersistenceManager)) &&
                inventory.ParentErtsInventory.IsPreArrival)
            {
                MessageBoxService.Alert(Resources.ArrivePrearrivalCaption, Resources.ArriveHouseBillMessage, null);
                return false;
            }

            // Only a flight dated after today gets the separate confirmation. For example, a
            // flight tomorrow gets it, while a flight today, an earlier flight or no flight date
            // goes to the general prompt.
            if (inventory.FlightDate != null && inventory.FlightDate > DateTime.Now.Date)
            {
                return MessageBoxService.PromptQuestion(Resources.ArrivePrearrivalCaption, Resources.ArriveTodayConfirmationMessage,
                                                        Resources.ArriveTodayConfirmationText) == PromptQuestionResult.Yes;
            }

            return MessageBoxService.PromptQuestion(Resources.ArrivePrearrivalCaption, Resources.ArrivePrearrivalControllerConfirmArrivalMessage,
                                                    null) == PromptQuestionResult.Yes;
        }
    }
}
