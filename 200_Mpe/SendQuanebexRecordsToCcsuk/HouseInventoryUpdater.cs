/*
 * Runs one house inventory record through a status-driven update and hands it to split processing
 * when needed. A single InventoryUpdaterInformation context carries the record, the credential and
 * the chosen ProcessingInstruction. The dispatch picks a branch by the record's
 * QuanebexInventoryStatusId, then by its DataModified flag. A branch may send an EDI message
 * through EdiMessageSender with the code "FRI", "FRC" or "FRX", change the record's status,
 * publish a multicast event and return the next instruction. After dispatch, the record goes to
 * SplitInventoryUpdater or stops, and DataModified is cleared.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Mpe.Common.Communication;
using CYRETIX.Sequoia.Mpe.Common.Messages;
using CYRETIX.Sequoia.Mpe.Common.Proxies;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Quanebex.SendQuanebexRecordsToCcsuk
{
    internal class HouseInventoryUpdater
    {
        /// <summary>
        /// Source for every collaborator this class needs (EdiMessageSender,
        /// InventoryRecordPostProcessor, SplitInventoryUpdater). Each one is resolved fresh inside
        /// the method that uses it.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        public HouseInventoryUpdater(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Changes houseRecord in place (status, IsRecordDeleted, DataModified) and returns
        /// nothing. The caller reads the outcome from the record itself.
        /// </summary>
        internal void ProcessHouseRecords(IQuanebexInventory houseRecord, ICredential userCredential, MessageSender messageSender, EventPublisher eventPublisher, IQuanebexServiceProxy quanebexServiceProxy)
        {
            Logger.Debug(m => m.Message("Processing house record: {0}-{1} HSE: {2} ([{3}])", houseRecord.AirWaybillPrefix, houseRecord.AirWaybillMaster, houseRecord.AirWaybillHouse, houseRecord.Id));
            
            // Branch helpers read SplitsRequireAmendment and HasSplits from this context. The
            // switch below reads the ProcessingInstruction they store in it.
            var inventoryRecordContext = new InventoryUpdaterInformation(m_UnityContainer, houseRecord, userCredential);
            
            // Must run before the dispatch. A record in the reset status gets the status that none
            // of the first three branches match. So it then goes to the DataModified check instead
            // of being skipped as an error.
            ResetInventoryErrorStatus(houseRecord);

            // The null check must come first, because the cast to Guid throws on a null status.
            // The two statuses listed here are the only ones that send an "FRI" message, and they
            // do so without calling CanSendMessageForRecord.
            if (houseRecord.QuanebexInventoryStatusId != null && new[] { new Guid("A44326E1-A4E7-46EC-B227-9CB500BF8976"), new Guid("AFAC7AE4-B6B1-4401-B22B-9CC400AA143E") }.Contains((Guid) houseRecord.QuanebexInventoryStatusId))
            {
                Logger.Debug(m => m.Message("Processing a house consignment which is awaiting transmission."));
                inventoryRecordContext.ProcessingInstruction = ProcessHouseConsignmentAwaitingTransmission(inventoryRecordContext, messageSender, eventPublisher);
            }
            else if (houseRecord.QuanebexInventoryStatusId == new Guid("2CC0E4E5-A50E-4C1B-B188-9CB500C01ACC"))
            {
                Logger.Debug(m => m.Message("Processing a house consignment which is awaiting deletion."));
                // The deletion path always returns StopProcessing, so splits of a record being
                // deleted are never processed here.
                inventoryRecordContext.ProcessingInstruction = ProcessHouseRecordAwaitingDeletion(inventoryRecordContext, messageSender, eventPublisher);
            }
            else if (houseRecord.QuanebexInventoryStatusId != null && new[] { new Guid("EBADB96A-1C33-4390-B1E2-9CA800FDC188"), new Guid("C67D19D1-A405-43EF-B68C-9CCA008B5BFE") }.Contains((Guid) houseRecord.QuanebexInventoryStatusId))
            {
                // This branch sends nothing for the house record itself. It only decides whether
                // its splits get a pass.
                if (inventoryRecordContext.SplitsRequireAmendment)
                {
                    Logger.Debug(m => m.Message("Split(s) need amendment..."));
                    inventoryRecordContext.ProcessingInstruction = ProcessingInstruction.ProcessSplitRecord;
                }
                else
                {
                    Logger.Debug(m => m.Message("No splits that need amendment"));
                    inventoryRecordContext.ProcessingInstruction = ProcessingInstruction.StopProcessing;
                }
            }
            else if (houseRecord.DataModified)
            {
                Logger.Debug(m => m.Message("Processing a house which is awaiting amendment."));
                // A modified record whose status matched none of the branches above lands here.
                // That includes a record just reset by ResetInventoryErrorStatus.
                inventoryRecordContext.ProcessingInstruction = ProcessHouseRecordAwaitingAmendment(
                    inventoryRecordContext,
                    messageSender,
                    eventPublisher,
                    quanebexServiceProxy);
            }
            else
            {
                // ProcessingInstruction is not assigned on this path, so the switch sees whatever
                // value the context started with.
                Logger.Debug(m => m.Message("House record not modified - no message required."));
            }

            // Only ProcessSplitRecord leads to more work. Every other instruction just logs and
            // falls through.
            switch (inventoryRecordContext.ProcessingInstruction)
            {
                case ProcessingInstruction.ProcessSplitRecord:
                    {
                        Logger.Debug(m => m.Message("Now processing Split records."));
                        var processor = m_UnityContainer.Resolve<SplitInventoryUpdater>();
                        processor.ProcessSplitRecords(houseRecord, userCredential, messageSender, eventPublisher);
                        break;
                    }
                default:
                    Logger.Debug(m => m.Message("No further processing for house record required"));
                    break;
            }
            
            // Cleared after any split processing has run, so a later call takes the amendment path
            // only if something sets the flag again.
            houseRecord.DataModified = false;

            Logger.Debug(m => m.Message("Processing complete for house record: {0}-{1} HSE: {2} ([{3}])", houseRecord.AirWaybillPrefix, houseRecord.AirWaybillMaster, houseRecord.AirWaybillHouse, houseRecord.Id));
        }

        #region Private members

        /// <summary>
        /// Static and shared by all instances. It is keyed to the declaring type through
        /// reflection, not a hard-coded type name.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// If CanSendMessageForRecord fails, no message is sent and the status is overwritten. Even
        /// then the method still returns ProcessSplitRecord when the context has splits.
        /// </summary>
        private ProcessingInstruction ProcessHouseRecordAwaitingAmendment(InventoryUpdaterInformation context, MessageSender messageSender, EventPublisher eventPublisher, IQuanebexServiceProxy quanebexServiceProxy)
        {
            var inventoryRecord = context.QuanebexInventory;

            if (CanSendMessageForRecord(inventoryRecord))
            {
                Logger.Debug(x => x.Message("Record can be amended."));
                Logger.Debug(x => x.Message("Creating, populating and sending an EDI message..."));
                var frcSender = m_UnityContainer.Resolve<EdiMessageSender>();
                // The order matters: the message is sent first, then the record is updated through
                // the service proxy, and the event is published last.
                frcSender.CreateAndSend(new InventoryUpdaterSendOptionsCreator().MakeSendOptions(context, "FRC"), messageSender, inventoryRecord, context.Credential);

                Logger.Debug(m => m.Message("Updating house record after amendment..."));
                var processor = m_UnityContainer.Resolve<InventoryRecordPostProcessor>();
                processor.UpdateAfterAmendment(context.QuanebexInventory, quanebexServiceProxy, context.Credential);

                Logger.Debug(m => m.Message("Sending notification that FRC message has been sent (queued)"));
                eventPublisher.PublishToMulticast("cuscarFrcMessageSent", inventoryRecord, EventPublisher.SendAction.Created);
            }
            else
            {
                // This is the same status that ResetInventoryErrorStatus assigns.
                SetInventoryStatusAndLog(inventoryRecord, "D2137EB1-D5C0-447A-87D1-9CB500DF7458",
                                         "Status of House record is not blank, 'EC' or 'CX' - unable to amend so setting status back to 'Consignment Created'");
            }

            if (!context.HasSplits)
            {
                return ProcessingInstruction.StopProcessing;
            }
            return ProcessingInstruction.ProcessSplitRecord;
        }

        /// <summary>
        /// Deletion is a soft delete: the record is only flagged, and its status is left unchanged.
        /// </summary>
        private ProcessingInstruction ProcessHouseRecordAwaitingDeletion(InventoryUpdaterInformation context, MessageSender messageSender, EventPublisher eventPublisher)
        {
            var inventoryRecord = context.QuanebexInventory;

            if (CanSendMessageForRecord(inventoryRecord))
            {
                Logger.Debug(x => x.Message("Record can be deleted."));
                Logger.Debug(x => x.Message("Creating, populating and sending an EDI message..."));
                var frxSender = m_UnityContainer.Resolve<EdiMessageSender>();
                frxSender.CreateAndSend(new InventoryUpdaterSendOptionsCreator().MakeSendOptions(context, "FRX"), messageSender, inventoryRecord, context.Credential);

                Logger.Debug(x => x.Message("Soft deleting record."));
                inventoryRecord.IsRecordDeleted = true;

                Logger.Debug(m => m.Message("Sending notification that FRX message has been sent (queued)"));
                eventPublisher.PublishToMulticast("cuscarFrxMessageSent", inventoryRecord, EventPublisher.SendAction.Created);
            }
            else
            {
                Logger.Debug(
                    x =>
                    x.Message(
                        "House record can not be deleted due either to its customs status or to its inventory status."));
            }

            // This value is returned in both the send and the refuse case.
            return ProcessingInstruction.StopProcessing;
        }

        /// <summary>
        /// Both checks must pass. A null CustomsStatusId passes the first check, and a non-null one
        /// must be one of the two allowed values. A null inventory status passes the second check,
        /// and a non-null one must not be among the seven blocked values. For example, with customs
        /// status null and inventory status 25CE1182, the first check passes but the second returns
        /// false.
        /// </summary>
        private bool CanSendMessageForRecord(IQuanebexInventory inventoryRecord)
        {
            if (inventoryRecord.CustomsStatusId != null)
            {
                if (
                    !new[]
                         {
                             new Guid("BABAF95D-777E-4C2E-9E2C-9B2A00AB7942"),
                             new Guid("C9C41D07-DE68-407B-B9B0-9B2A00A289D8")
                         }.Contains((Guid) inventoryRecord.CustomsStatusId))
                {
                    return false;
                }
            }

            // This check is reached only when the customs check did not already return false.
            if (inventoryRecord.QuanebexInventoryStatusId != null)
            {
                return
                    !new[]
                         {
                             new Guid("25CE1182-A758-461A-91E8-9B2A00988AAD"),
                             new Guid("C37DA06E-1453-4F5F-8328-9B2A0098A2F4"),
                             new Guid("E88E6350-071C-4506-9730-9B2A0098C76D"),
                             new Guid("C843A64D-9C4C-41B9-8D1A-9B2A0098EA6F"),
                             new Guid("998777C4-DBD2-4BC4-886E-9D28008EB868"),
                             new Guid("FDDC32C7-DF58-4911-A12E-9D28008EF910"),
                             new Guid("ED5E2347-74F9-43A7-954E-9D28008F3DCD")
                         }.Contains((Guid) inventoryRecord.QuanebexInventoryStatusId);
            }

            return true;
        }

        /// <summary>
        /// The status set afterwards depends on the status the record had before. For example, with
        /// status AFAC7AE4, "FRI" is sent and the status becomes EBADB96A. On a later call, that
        /// record goes to the split-check branch.
        /// </summary>
        private ProcessingInstruction ProcessHouseConsignmentAwaitingTransmission(InventoryUpdaterInformation context, MessageSender messageSender, EventPublisher eventPublisher)
        {
            var inventoryRecord = context.QuanebexInventory;

            Logger.Debug("Creating, populating and sending an EDI message...");
            var friSender = m_UnityContainer.Resolve<EdiMessageSender>();
            friSender.CreateAndSend(new InventoryUpdaterSendOptionsCreator().MakeSendOptions(context, "FRI"), messageSender, inventoryRecord, context.Credential);

            // This is checked before IsPreArrival, so a pre-arrival record with this status still
            // gets EBADB96A.
            if (inventoryRecord.QuanebexInventoryStatusId == new Guid("AFAC7AE4-B6B1-4401-B22B-9CC400AA143E"))
            {
                SetInventoryStatusAndLog(inventoryRecord, "EBADB96A-1C33-4390-B1E2-9CA800FDC188",
                                         "House record was created and should now be split. Status updated to 'Awaiting split'.");
            }
            else if (inventoryRecord.IsPreArrival)
            {
                SetInventoryStatusAndLog(inventoryRecord, "B50BD23F-A48D-40DE-BDA5-9D3E00E448D2",
                                         "House Quanebex record is PreArrival, setting status to 'Prearrival created'");
            }
            else
            {
                SetInventoryStatusAndLog(context.QuanebexInventory, "D2137EB1-D5C0-447A-87D1-9CB500DF7458",
                                         "Setting house Quanebex record to Consignment created.");
            }
            
            Logger.Debug(m => m.Message("Sending notification that FRI message has been sent (queued)"));
            eventPublisher.PublishToMulticast("cuscarFriMessageSent", inventoryRecord, EventPublisher.SendAction.Created);

            // The splits instruction is returned whichever status was set above.
            if (!context.HasSplits)
            {
                return ProcessingInstruction.StopProcessing;
            }

            return ProcessingInstruction.ProcessSplitRecord;
        }

        /// <summary>
        /// This leaves every status except CDCEC09A unchanged.
        /// </summary>
        private void ResetInventoryErrorStatus(IQuanebexInventory houseRecord)
        {
            if (houseRecord.QuanebexInventoryStatusId == new Guid("CDCEC09A-0078-4022-9688-9CA800FE77E4"))
            {
                SetInventoryStatusAndLog(houseRecord, "D2137EB1-D5C0-447A-87D1-9CB500DF7458", "Inventory status reset to 'Consignment Created'");
            }
        }

        /// <summary>
        /// statusId is parsed with new Guid(string), so a badly formatted string throws
        /// FormatException before any status is assigned. The log entry is written before the
        /// parse.
        /// </summary>
        private void SetInventoryStatusAndLog(IQuanebexInventory inventoryRecord, string statusId, string messagetoLog)
        {
            Logger.Debug(m => m.Message(messagetoLog));
            inventoryRecord.QuanebexInventoryStatusId = new Guid(statusId);
        }

        #endregion
    }
}
