/*
 * Handles user-driven deletion of ERTS inventory records: whole consignments, house records and
 * split records. Each public entry point runs guard checks first: null or detached rows, the
 * record's own CanDelete, and job-costing links looked up through the entity linking service. It
 * then asks the user to confirm through the message box service and deletes through one
 * persistence controller created in the constructor. When no child of a parent is left outside the
 * AwaitingDeletion status, the parent is deleted as well. Successful deletions may be followed by
 * UpdateCentralInventory and an ObjectDeletedEvent published on the event aggregator, and update
 * failures are shown in an error dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    /// <summary>
    /// Holds no per-deletion state apart from the lazily created linking client and the shared
    /// persistence controller, so one instance can serve repeated delete requests.
    /// </summary>
    public class DeleteErtsController : IDeleteErtsController
    {
        /// <summary>
        /// Button ids for the custom split dialog. PromptCustom returns the id of the clicked
        /// button, and DeleteAllSplits compares that result against these values.
        /// </summary>
        private const int DeleteCurrentButton = 200;
        private const int DeleteAllButton = 201;
        private const int CancelButton = 202;

        /// <summary>
        /// Left null until the EntityLinkingService property first runs, so a service client is
        /// only created when a job-costing check is actually made.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingService;

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        protected IMessageBoxService MessageBoxService { get; set; }

        protected IEventAggregator EventAggregator { get; set; }

        protected IPersistenceController PersistenceController { get; set; }

        protected ISendMessageService SendMessageService { get; set; }

        protected IRegionManager RegionManager { get; set; }

        protected IClientQuanebexMessageProcessingService ClientQuanebexMessageProcessingService { get; set; }

        /// <summary>
        /// Returns the cached client, or creates it from the factory on first access and keeps it
        /// for later calls.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingService
        {
            get
            {
                if (m_EntityLinkingService != null)
                {
                    return m_EntityLinkingService;
                }
                m_EntityLinkingService = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                return m_EntityLinkingService;
            }
        }

        public DeleteErtsController(IMessageBoxService messageBoxService,
            IPersistenceControllerService persistenceControllerService,
            IEventAggregator eventAggregator,
            ISendMessageService sendMessageService,
            IRegionManager regionManager,
            IClientQuanebexMessageProcessingService clientQuanebexMessageProcessingService,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            // Created once and shared by every import, fetch and save in this instance, so
            // HasChanges and SaveChanges see everything imported by earlier calls as well.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            SendMessageService = sendMessageService;
            RegionManager = regionManager;
            ClientQuanebexMessageProcessingService = clientQuanebexMessageProcessingService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// The eight-digit master check runs before any verification, so records that fail it are
        /// marked deleted without confirmation or job-costing checks. House and pre-arrival house
        /// records take the house path with sendDeletionMessage true, and all other categories go
        /// through DeleteSingleRecord.
        /// </summary>
        public void DeleteErtsConsignment(ErtsInventory ertsInventory)
        {
            if (CheckRecordAlreadyDeleted(ertsInventory))
            {
                SetRecordDeleted(ertsInventory);
                return;
            }

            if (!VerifyRecordForDeletion(ertsInventory))
            {
                return;
            }

            if (ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(ertsInventory.PersistenceManager)
                || ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(ertsInventory.PersistenceManager))
            {
                DeleteHouseErtsConsignment(ertsInventory, true);
            }
            else
            {
                DeleteSingleRecord(ertsInventory);
            }
        }

        /// <summary>
        /// Uses the same short-circuit as DeleteErtsConsignment but passes sendDeletionMessage
        /// false. The record is then only marked with Delete() on the caller's instance, with no
        /// save and no central inventory update.
        /// </summary>
        public void DeleteHouseRecord(ErtsInventory ertsInventory)
        {
            if (CheckRecordAlreadyDeleted(ertsInventory))
            {
                SetRecordDeleted(ertsInventory);
                return;
            }

            DeleteHouseErtsConsignment(ertsInventory, false);
        }

        /// <summary>
        /// Works on the imported copy, not the caller's instance: it sets the flag, stamps
        /// ModifiedOn with local time, saves only that one entity and publishes the imported copy
        /// to subscribers.
        /// </summary>
        private void SetRecordDeleted(ErtsInventory ertsInventory)
        {
            var importedRecord = ImportErtsInventory(ertsInventory);
            importedRecord.IsRecordDeleted = true;
            importedRecord.ModifiedOn = DateTime.Now;
            PersistenceController.SaveChanges(new List<Entity> { importedRecord });
            EventAggregator
                .GetEvent<ObjectDeletedEvent<ErtsInventory>>()
                .Publish(importedRecord);
        }

        /// <summary>
        /// Null or detached records return false, and VerifyRecordForDeletion then rejects them.
        /// Otherwise the result is true when AirWaybillMaster is not exactly eight digits. For
        /// example, "12345678" gives false, while "1234567" or "1234567A" gives true.
        /// </summary>
        private bool CheckRecordAlreadyDeleted(ErtsInventory ertsInventory)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(ertsInventory) || ertsInventory.RowState == System.Data.DataRowState.Detached)
            {
                return false;
            }

            return !RegexLibrary.TestValid("^[0-9]{8}$", ertsInventory.AirWaybillMaster);
        }

        /// <summary>
        /// Split records skip CanDeleteBasicMasterOrHouseRecord entirely. That check raises its own
        /// alert, so callers show nothing more when this returns false.
        /// </summary>
        private bool VerifyRecordForDeletion(ErtsInventory ertsInventory)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(ertsInventory) || ertsInventory.RowState == System.Data.DataRowState.Detached)
            {
                return false;
            }

            if (!ertsInventory.IsRecordASplit() && !CanDeleteBasicMasterOrHouseRecord(ertsInventory))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Confirms first, then deletes and saves. DeleteErtsInventoryRecord returns either the
        /// deleted record or its parent when the parent was removed too, so the checks below look
        /// at whichever one came back.
        /// </summary>
        private void DeleteSingleRecord(ErtsInventory ertsInventory)
        {
            if (!ConfirmDelete(ertsInventory))
            {
                return;
            }

            ertsInventory = DeleteErtsInventoryRecord(ertsInventory);
            
            // Only a returned record that is neither detached nor in the Deleted state is sent to
            // UpdateCentralInventory and announced. Otherwise the method ends silently after the
            // save.
            if (ertsInventory.RowState != System.Data.DataRowState.Detached && ertsInventory.RowState != System.Data.DataRowState.Deleted)
            {
                try
                {
                    // If the update throws, the event is not published and the exception message
                    // appears in the dialog footer. The saved deletion stays in place.
                    ClientQuanebexMessageProcessingService.UpdateCentralInventory(ertsInventory.ErtsInventoryID);
                    RaiseObjectDeletedEvent(ertsInventory);
                }
                catch (Exception ex)
                {
                    MessageBoxService.PromptCustom(new CustomDialogConfig
                    {
                        MainIcon = DialogIcon.Error,
                        WindowTitle = Resources.ErtsSendFailedCaption,
                        MainInstruction = Resources.ErtsSendFailedMessage,
                        MessageText = Resources.ErtsSendFailedText,
                        FooterText = ex.Message,
                        Buttons = new[]
                                      {
                                          new CustomDialogButton(
                                              0, "OK")
                                      }
                    });
               }
            }
        }

        private void RaiseObjectDeletedEvent(ErtsInventory recordToDelete)
        {
            EventAggregator
                .GetEvent<ObjectDeletedEvent<ErtsInventory>>()
                .Publish(recordToDelete);
        }

        /// <summary>
        /// Verification runs here because DeleteHouseRecord reaches this method without having
        /// called it. The null check sits before ConfirmDelete, which dereferences the record.
        /// </summary>
        private void DeleteHouseErtsConsignment(ErtsInventory ertsInventory, bool sendDeletionMessage)
        {
            if (!VerifyRecordForDeletion(ertsInventory))
            {
                return;
            }

            if (ertsInventory == null || !ConfirmDelete(ertsInventory))
            {
                return;
            }

            PerformDeletion(ertsInventory, sendDeletionMessage);
        }

        /// <summary>
        /// With sendDeletionMessage, deletion goes through DeleteErtsInventoryRecord (import,
        /// delete, save) followed by the central update. Without it, only the caller's instance is
        /// marked deleted.
        /// </summary>
        private void PerformDeletion(ErtsInventory ertsInventory, bool sendDeletionMessage)
        {
            var messageFailed = false;

            if (sendDeletionMessage)
            {
                var importedRecord = DeleteErtsInventoryRecord(ertsInventory);

                try
                {
                    ClientQuanebexMessageProcessingService.UpdateCentralInventory(importedRecord.ErtsInventoryID);
                }
                catch (Exception ex)
                {
                    MessageBoxService.PromptCustom(new CustomDialogConfig
                        {
                            MainIcon = DialogIcon.Error,
                            WindowTitle = Resources.ErtsSendFailedCaption,
                            MainInstruction = Resources.ErtsSendFailedMessage,
                            MessageText = Resources.ErtsSendFailedText,
                            FooterText = ex.Message,
                            Buttons = new[]
                                          {
                                              new CustomDialogButton(
                                                  0, Resources.OkCaption)
                                          }
                        });

                    // A failed update stops the method before the master check and the event. The
                    // deletion already saved by DeleteErtsInventoryRecord is not undone.
                    messageFailed = true;
                }
            }
            else
            {
                ertsInventory.Delete();
            }

            if (messageFailed)
            {
                return;
            }

            // Runs against the caller's instance and its persistence manager, not the imported
            // copy used for the save.
            CheckForMasterConsignmentDeletion(ertsInventory);

            // Publishes the event only while the caller's instance is still attached.
            if (ertsInventory.RowState != System.Data.DataRowState.Detached)
            {
                RaiseObjectDeletedEvent(ertsInventory);
            }
        }

        /// <summary>
        /// Applies only to house categories. The parent is deleted when every child has
        /// AwaitingDeletion status, and an empty child list also qualifies because Any() is then
        /// false. Nothing is saved here.
        /// </summary>
        private static void CheckForMasterConsignmentDeletion(ErtsInventory ertsInventory)
        {
            PersistenceManager manager = ertsInventory.PersistenceManager;

            ConsignmentCategory consignmentCategory = ertsInventory.ConsignmentCategory;
            if (consignmentCategory != ConsignmentCategoryDataRow.HouseConsignment(manager)
                && consignmentCategory != ConsignmentCategoryDataRow.PreArrivalHouseConsignment(manager))
            {
                return;
            }

            if (!ertsInventory.ParentErtsInventory.ChildErtsInventories.Where(houseConsignment => houseConsignment.ErtsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingDeletion(manager)).Any())
            {
                ertsInventory.ParentErtsInventory.Delete();
            }
        }

        private ErtsInventory ImportErtsInventory(ErtsInventory inventory)
        {
            // Records awaiting creation, or awaiting creation and split, are returned unchanged,
            // so no import and no data-source fetch happen for them.
            if (inventory.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(inventory.PersistenceManager)
                || inventory.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreationAndSplit(inventory.PersistenceManager))
            {
                return inventory;
            }

            PersistenceController.ImportEntities(new List<Entity> { inventory });
            // Re-fetches by primary key straight from the data source and takes element [0]. The
            // fetch must therefore return at least one row for this record.
            return PersistenceController.FetchEntities<ErtsInventory>(new PrimaryKeyList(inventory.PrimaryKey), QueryStrategy.DataSourceOnly)[0];
        }

        /// <summary>
        /// Deletes the imported copy, and also deletes its parent when no sibling remains outside
        /// AwaitingDeletion. The sibling check runs after Delete(), so it sees this record's status
        /// as Delete() leaves it. When the parent is deleted it is returned in place of the record,
        /// and callers test the parent's RowState.
        /// </summary>
        private ErtsInventory DeleteErtsInventoryRecord(ErtsInventory ertsInventory)
        {
            var anyChanges = false;
            var importedRecord = ImportErtsInventory(ertsInventory);

            importedRecord.Delete();

            var entities = new List<Entity> { importedRecord };

            if (!BusinessObjectFunctions.IsBusinessObjectNull(importedRecord.ParentErtsInventory)
                && !importedRecord.ParentErtsInventory.ChildErtsInventories.Where(child => child.ErtsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingDeletion(importedRecord.PersistenceManager)).Any())
            {
                var parentInventory = importedRecord.ParentErtsInventory;
                parentInventory.Delete();

                entities.Add(parentInventory);
                anyChanges = true;
            }

            // Saves only when the controller reports pending changes. The list passed contains the
            // record and, when deleted, its parent.
            if (PersistenceController.HasChanges)
            {
                PersistenceController.SaveChanges(entities);
            }

            return anyChanges ? importedRecord.ParentErtsInventory : importedRecord;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, each with its own alert.
        /// First comes the record's CanDelete, with lines built by DeleteErtsMessageBuilder. Next
        /// is a job-costing link on the record itself. Last comes any child with a link, and those
        /// children are listed by AirWaybillHouse.
        /// </summary>
        private bool CanDeleteBasicMasterOrHouseRecord(ErtsInventory ertsInventory)
        {
            if (!ertsInventory.CanDelete())
            {
                string lineOne, lineTwo;
                DeleteErtsMessageBuilder.GetDeletionErrorMessage(ertsInventory, out lineOne, out lineTwo);
                MessageBoxService.Alert(
                    Resources.DeleteErtsConsignment, lineOne, lineTwo);

                return false;
            }

            if (IsJobCostingHeaderAssociatedToConsignment(ertsInventory))
            {
                PromptUserUnableToDeleteAsJobCostingHeaderAssociated();
                return false;
            }

            List<ErtsInventory> quanebexInventorySubordinateRecords = DetermineChildRecordsLinkedToParent(ertsInventory);
            if (!quanebexInventorySubordinateRecords.Any())
            {
                return true;
            }

            MessageBoxService.Alert(Resources.DeleteErtsConsignment,
                                    Resources.DeleteJobCostingHeaderLinkedSubordinatesToConsignmentInstruction,
                                    DisplayListOfSubporinateRecords(quanebexInventorySubordinateRecords));

            return false;

        }

        /// <summary>
        /// Joins house numbers one per line. An empty list gives an empty string, but the caller
        /// only reaches this with at least one record.
        /// </summary>
        private string DisplayListOfSubporinateRecords(List<ErtsInventory> quanebexInventorySubordinateRecords)
        {
            var sb = new StringBuilder();
            sb.Append(string.Join(Environment.NewLine, quanebexInventorySubordinateRecords.Select(x => x.AirWaybillHouse)));
            return sb.ToString();
        }

        /// <summary>
        /// Makes one linking-service call per child and keeps only the linked children, in their
        /// original order.
        /// </summary>
        private List<ErtsInventory> DetermineChildRecordsLinkedToParent(ErtsInventory quanebexInventory)
        {
            var subordinates = new List<ErtsInventory>();

            foreach (ErtsInventory subordinate in quanebexInventory.ChildErtsInventories)
            {
                if (IsJobCostingHeaderAssociatedToConsignment(subordinate))
                {
                    subordinates.Add(subordinate);
                }
            }

            return subordinates;
        }

        private bool IsJobCostingHeaderAssociatedToConsignment(ErtsInventory ertsInventory)
        {
            // Builds an IQuanebexInventory identifier from ErtsInventoryID. Any non-null
            // job-costing header identifier returned for it counts as a link.
            IEntityIdentifier quanebexInventoryIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(ertsInventory.ErtsInventoryID);
            if (EntityLinkingService.GetJobCostingHeaderIdentifierAssociatedToParent(quanebexInventoryIdentifier) != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only a Yes result confirms, and every other result cancels. Master categories get the
        /// master-and-houses prompt. A house whose parent has exactly one child that is neither
        /// AwaitingDeletion nor AwaitingCreation gets the final-house prompt. For example, three
        /// houses with two AwaitingDeletion gives a count of 1, so that prompt is shown. All other
        /// records get the generic prompt.
        /// </summary>
        private bool ConfirmDelete(ErtsInventory consignment)
        {
            if (consignment.ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(consignment.PersistenceManager)
                || consignment.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(consignment.PersistenceManager))
            {
                return MessageBoxService.PromptDelete(Resources.DeleteMasterAndHousesMessage) == PromptDeleteResult.Yes;
            }

            if (consignment.ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(consignment.PersistenceManager)
                || consignment.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(consignment.PersistenceManager))
            {
                if (consignment.ParentErtsInventory.ChildErtsInventories.Where(
                        houseConsignment => houseConsignment.ErtsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingDeletion(consignment.PersistenceManager) 
                        && houseConsignment.ErtsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingCreation(consignment.PersistenceManager)

                        ).Count() == 1)
                {
                    return MessageBoxService.PromptDelete(Resources.DeleteFinalHawbOnConsolMessage, Resources.DeleteFinalHawbOnConsolText) == PromptDeleteResult.Yes;
                }
            }

            return MessageBoxService.PromptDelete(Resources.DeleteErtsRecordMessage) == PromptDeleteResult.Yes;
        }

        /// <summary>
        /// A null argument returns silently, and a record that is not a split only gets an alert. A
        /// split linked to job costing stops after the alert raised inside
        /// DetermineIfSplitLinkedToJobCostingHeader.
        /// </summary>
        public void DeleteSplitRecord(ErtsInventory ertsInventory)
        {
            if (ertsInventory == null)
            {
                return;
            }

            if (ertsInventory.IsRecordASplit())
            {
                if (DetermineIfSplitLinkedToJobCostingHeader(ertsInventory))
                {
                    return;
                }
                DoDeleteSplit(ertsInventory);
            }
            else
            {
                MessageBoxService.Alert(Resources.ErtsInventorySplitDeletion, Resources.NotASplitMessage);
            }
        }

        private bool DetermineIfSplitLinkedToJobCostingHeader(ErtsInventory ertsInventory)
        {
            if (IsJobCostingHeaderAssociatedToConsignment(ertsInventory))
            {
                PromptUserUnableToDeleteAsJobCostingHeaderAssociated();
                return true;
            }

            return false;
        }

        private void PromptUserUnableToDeleteAsJobCostingHeaderAssociated()
        {
            MessageBoxService.Alert(Resources.DeleteErtsConsignment, Resources.DeleteJobCostingHeaderLinkedToConsignmentInstruction);
        }

        private void DoDeleteSplit(ErtsInventory inventory)
        {
            // The inventory decides the scope itself. Current leads to a confirm-and-delete of
            // this split, and All opens the three-button dialog. Any other value only explains why
            // nothing was deleted.
            var deleteScope = inventory.DetermineSplitDeletionScope();

            switch (deleteScope)
            {
                case DeleteSplits.Current:
                    DeleteCurrentSplit(inventory, false);
                    break;
                case DeleteSplits.All:
                    DeleteAllSplits(inventory);
                    break;
                default:
                    ShowReasonForNotDeletingSplits(inventory);
                    break;
            }
        }

        private void ShowReasonForNotDeletingSplits(ErtsInventory split)
        {
            // The detail text depends on IsRecordActionedByCustoms, which separates a
            // customs-actioned split from one blocked by the status of its sibling splits.
            MessageBoxService.Alert(Resources.ErtsInventorySplitDeletion, Resources.SplitRecordCanNotBeDeletedMessage,
                                    split.IsRecordActionedByCustoms()
                                        ? Resources.SplitRecordCanNotBeDeletedText
                                        : Resources.SplitRecordCanNotBeDeletedDueToStatusOfOtherSplitRecordText);
        }

        private void DeleteAllSplits(ErtsInventory businessObject)
        {
            var result = ShowDeleteSplitMessage(businessObject);

            // Delete Current passes bypassPrompt true because the dialog choice already serves as
            // confirmation. Cancel, or any other returned id, does nothing.
            if (result == DeleteCurrentButton)
            {
                DeleteCurrentSplit(businessObject, true);
            }
            else if (result == DeleteAllButton && CheckSplitsNotAssociatedToJobCosting(businessObject))
            {
                businessObject.DeleteSplit(DeleteSplits.All);
            }
        }

        /// <summary>
        /// Collects identifiers for every child of the parent, then queries each one. A linked
        /// sibling is labelled "house / split reference", or "SRF: reference" when its house number
        /// is empty. First() finds a match because the identifiers were built from that same child
        /// list. Returns true only when no sibling is linked.
        /// </summary>
        private bool CheckSplitsNotAssociatedToJobCosting(ErtsInventory splitQuanebexInventory)
        {
            IList<IEntityIdentifier> siblings = new List<IEntityIdentifier>();

            foreach (ErtsInventory siblingQuanebexInventory in splitQuanebexInventory.ParentErtsInventory.ChildErtsInventories)
            {
                siblings.Add(m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(siblingQuanebexInventory.ErtsInventoryID));
            }

            var errorMessageLines = new List<string>();
            foreach (IEntityIdentifier siblingQuanebexInventoryIdentifier in siblings)
            {

                if (EntityLinkingService.GetJobCostingHeaderIdentifierAssociatedToParent(siblingQuanebexInventoryIdentifier) != null)
                {
                    errorMessageLines.Add(splitQuanebexInventory.ParentErtsInventory.ChildErtsInventories.Where(x => x.ErtsInventoryID.Equals(siblingQuanebexInventoryIdentifier.Id)).Select(y => string.IsNullOrEmpty(y.AirWaybillHouse)
                                                            ? string.Format("SRF: {0}", y.AirWaybillSplitReference)
                                                            : string.Format("{0} / {1}", y.AirWaybillHouse, y.AirWaybillSplitReference)).First());
                }
            }

            if (errorMessageLines.Any())
            {
                MessageBoxService.Alert(
                    Resources.DeleteErtsConsignment, Resources.DeleteJobCostingHeaderLinkedSubordinatesToConsignmentInstruction,
                    string.Join(Environment.NewLine, errorMessageLines));
            }

            return !errorMessageLines.Any();
        }

        private Int32 ShowDeleteSplitMessage(ErtsInventory businessObject)
        {
            // Split basic consignments use the format without a house number, and every other
            // category includes AirWaybillHouse.
            var message = businessObject.ConsignmentCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(businessObject.PersistenceManager)
                              ? string.Format(Resources.DeleteSplitBasic,
                                              businessObject.AirWaybillMasterFull,
                                              businessObject.AirWaybillSplitReference)
                              : string.Format(Resources.DeleteSplitHouse,
                                              businessObject.AirWaybillMasterFull,
                                              businessObject.AirWaybillHouse,
                                              businessObject.AirWaybillSplitReference);

            // Returns the id of the clicked button. Cancel is the default, so dismissing with the
            // default does not delete.
            return MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = Resources.ErtsInventorySplitDeletion,
                MainInstruction = Resources.DeleteSplitMessage,
                MessageText = message,
                UseCommandButtons = true,
                Buttons =
                    new[]
                    {
                        new CustomDialogButton(
                            DeleteCurrentButton, "Delete Current Split"),
                        new CustomDialogButton(
                            DeleteAllButton, "Delete All Splits"),
                        new CustomDialogButton(
                            CancelButton, "Cancel")
                    },
                DefaultButtonId = CancelButton
            });
        }

        private void DeleteCurrentSplit(ErtsInventory businessObject, bool bypassPrompt)
        {
            // Starts at DontDelete, so when the prompt runs only an explicit Yes leads to
            // deletion, unless bypassPrompt is set.
            var deletePrompt = PromptDeleteResult.DontDelete;

            if (!bypassPrompt)
            {
                deletePrompt = MessageBoxService.PromptDelete(Resources.DeleteSplitRecordMessage);
            }

            if (bypassPrompt || deletePrompt == PromptDeleteResult.Yes)
            {
                businessObject.DeleteSplit(DeleteSplits.Current);
            }
        }
    }
}
