/*
 * Handles a parent inventory record whose split records have been edited: it sends the splits or
 * rejects them, and updates the statuses on the parent and the splits. ProcessSplitRecords checks
 * the parent's customs status. If that status allows splits, each subordinate record is either
 * applied as an update or checked for a release note, an FCS EDI message is sent when any split
 * was modified, a lone remaining split is flagged deleted, and the parent's status is set from the
 * splits that remain. Otherwise the parent is reset and pending splits are marked failed. Both
 * paths publish a multicast event and clear the parent's DataModified flag.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Mpe.Common.Communication;
using CYRETIX.Common.Extensions;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Mpe.Common.Messages;
using CYRETIX.Sequoia.Mpe.Common.Proxies;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Quanebex.SendQuanebexRecordsToCcsuk
{
    internal class SplitInventoryUpdater
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IQuanebexServiceProxy m_ServiceProxy;
        /// <summary>
        /// Set during the split loop when a split has DataModified, and read afterwards to decide
        /// whether the FCS message is sent; in this class it is only ever assigned true.
        /// </summary>
        private bool m_SplitModified;
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public SplitInventoryUpdater(IUnityContainer unityContainer, IQuanebexServiceProxy serviceProxy)
        {
            m_UnityContainer = unityContainer;
            m_ServiceProxy = serviceProxy;
        }

        internal void ProcessSplitRecords(IQuanebexInventory splitRecord, ICredential userCredential, MessageSender messageSender, EventPublisher eventPublisher)
        {
            var context = new InventoryUpdaterInformation(m_UnityContainer, splitRecord, userCredential);
            Logger.Debug(m => m.Message("Processing split record {0}-{1} HAWB[{2}]", splitRecord.AirWaybillPrefix, splitRecord.AirWaybillMaster, splitRecord.AirWaybillHouse ?? "NULL"));

            // A customs status with no value, or this one fixed id, takes the can-split path; any
            // other id takes the reject path.
            if (!splitRecord.CustomsStatusId.HasValue || splitRecord.CustomsStatusId.Value == new Guid("C9C41D07-DE68-407B-B9B0-9B2A00A289D8"))
            {
                Logger.Debug("Customs status indicates that this record can support splits.");
                ProcessRecordWhichCanBeSplit(context, messageSender);
                // The event carries the parent record as its payload, and its name depends only on
                // which branch ran.
                eventPublisher.PublishToMulticast("cuscarFcsMessageSent", splitRecord);
            }
            else
            {
                Logger.Debug("Customs status must be empty or 'CX' to allow splits to be created.");
                ProcessRecordWhichCannotBeSplit(context);
                eventPublisher.PublishToMulticast("cuscarFcsMessageFailed", splitRecord);
            }
            // Cleared on both paths, after the branch has finished changing statuses on the parent
            // and its splits.
            splitRecord.DataModified = false;
        }

        private void ProcessRecordWhichCanBeSplit(InventoryUpdaterInformation context, MessageSender messageSender)
        {
            var parentInventory = context.QuanebexInventory;
            Logger.Debug("Creating, populating and sending an EDI message...");

            // A split is either applied as an update or checked for a release note in this pass,
            // never both.
            foreach (IQuanebexInventory split in parentInventory.SubordinateRecords)
            {
                if (split.DataModified)
                {
                    m_SplitModified = true;
                    ProcessSplitRecordUpdates(split);
                }
                else
                {
                    CheckReleaseNoteRequired(split, context.Credential);
                }
            }
            if (m_SplitModified)
            {
                var ediMessageSender = m_UnityContainer.Resolve<EdiMessageSender>();
                // One message is created for the parent inventory as a whole, with the send
                // options built from the context and the type "FCS", not one message per modified
                // split.
                ediMessageSender.CreateAndSend(new InventoryUpdaterSendOptionsCreator().MakeSendOptions(context, "FCS"), messageSender, parentInventory, context.Credential);
            }
            // Order matters: deleting a lone split first changes the count that the status step
            // sees. For example, with splits A (already deleted) and B, one remains, so B is
            // flagged deleted, zero remain, and the parent gets the 'Consignment Created' status
            // instead of 'Consignment Split'.
            DeleteSingleSplitRecord(parentInventory);
            SetStatusOnParentAfterSplitsProcessed(parentInventory);
        }

        /// <summary>
        /// Prints only when Status1Set has any value (even false), PiecesExpected has a value equal
        /// to PiecesReceived, and Status2Set is true. For example, expected 5, received 5,
        /// Status1Set false and Status2Set true prints a note, while received 4 does not.
        /// </summary>
        private void CheckReleaseNoteRequired(IQuanebexInventory quanebexInventory, ICredential userCredential)
        {
            if (quanebexInventory.Status1Set.HasValue)
            {
                if (quanebexInventory.PiecesExpected != null)
                {
                    if (quanebexInventory.PiecesExpected.HasValue && quanebexInventory.PiecesExpected.Value == quanebexInventory.PiecesReceived)
                    {
                        if (quanebexInventory.Status2Set != null)
                        {
                            if (quanebexInventory.Status2Set.HasValue && quanebexInventory.Status2Set.Value)
                            {
                                var releaseNotePrinter = m_UnityContainer.Resolve<IReleaseNotePrinter>();
                                releaseNotePrinter.PrintReleaseNote(quanebexInventory, m_ServiceProxy, userCredential);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the parent's status, then marks as failed only those splits whose status is one
        /// of the two listed ids, and clears their DataModified. Splits with a null status or any
        /// other id are left unchanged.
        /// </summary>
        private void ProcessRecordWhichCannotBeSplit(InventoryUpdaterInformation context)
        {
            var inventory = context.QuanebexInventory;
            var message = string.Format("Resetting record {0}-{1} HAWB [{2}] status to 'Consignment Created'", inventory.AirWaybillPrefix, inventory.AirWaybillMaster, inventory.AirWaybillHouse ?? "NULL");
            SetInventoryStatusAndLog(inventory, "D2137EB1-D5C0-447A-87D1-9CB500DF7458", message);
            foreach (var inventoryRecord in inventory.SubordinateRecords)
            {
                if (inventoryRecord.QuanebexInventoryStatusId != null)
                {
                    if ((new[] { new Guid("A44326E1-A4E7-46EC-B227-9CB500BF8976"), new Guid("14DCD793-9F55-4A16-A27F-9CB500C01357") }).Contains(inventoryRecord.QuanebexInventoryStatusId.Value))
                    {
                        message = string.Format("Setting record {0}-{1} HAWB [{2}] SRF [{3}] status to 'Transmission Failed'", inventoryRecord.AirWaybillPrefix, inventoryRecord.AirWaybillMaster, inventoryRecord.AirWaybillHouse ?? "NULL", inventoryRecord.AirWaybillSplitReference);
                        SetInventoryStatusAndLog(inventoryRecord, "54935C72-239C-4EB1-867E-9CA800FE8D95", message);
                        inventoryRecord.DataModified = false;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the split status if any non-deleted subordinate remains, and the created status if
        /// none remain.
        /// </summary>
        private void SetStatusOnParentAfterSplitsProcessed(IQuanebexInventory splitRecord)
        {
            if (CountSplitRecords(splitRecord).Any())
            {
                var message = string.Format("Setting split record {0}-{1} HAWB [{2}] status to 'Consignment Split'", splitRecord.AirWaybillPrefix, splitRecord.AirWaybillMaster, splitRecord.AirWaybillHouse ?? "NULL");
                SetInventoryStatusAndLog(splitRecord, "F73888B6-4BEC-4FF9-8875-9CB900EDB84E", message);
            }
            else
            {
                var message = string.Format("no splits remaining - setting record {0}-{1} HAWB [{2}] status to 'Consignment Created'", splitRecord.AirWaybillPrefix, splitRecord.AirWaybillMaster, splitRecord.AirWaybillHouse ?? "NULL");
                SetInventoryStatusAndLog(splitRecord, "D2137EB1-D5C0-447A-87D1-9CB500DF7458", message);
            }
        }

        /// <summary>
        /// Flags a subordinate as deleted only when exactly one non-deleted subordinate remains.
        /// With zero, or with two or more, nothing changes.
        /// </summary>
        private void DeleteSingleSplitRecord(IQuanebexInventory splitRecord)
        {
            Logger.Debug(m => m.Message("Looking for an instance of a single split remaining against the parent record."));
            IList<IQuanebexInventory> remainingSplits = CountSplitRecords(splitRecord);

            if (remainingSplits.Count() != 1)
            {
                Logger.Debug(m => m.Message("Remining split count does not equal 1"));
                return;
            }

            Logger.Debug(m => m.Message("Remining split deleted as it cannot exist in isolation"));

            var lastOne = remainingSplits.First();
            lastOne.IsRecordDeleted = true;
        }

        /// <summary>
        /// Returns the subordinates not flagged deleted as a new list. Callers use its Any() and
        /// Count() results.
        /// </summary>
        private static IList<IQuanebexInventory> CountSplitRecords(IQuanebexInventory splitRecord)
        {
            return splitRecord.SubordinateRecords.Where(split => split.IsRecordDeleted == false).ToList();
        }

        /// <summary>
        /// Status transitions: the first id is replaced by the created status; the second id leaves
        /// the status as it is but flags the record deleted; any other value, including null, is
        /// left unchanged. DataModified is cleared in every case.
        /// </summary>
        private void ProcessSplitRecordUpdates(IQuanebexInventory splitRecord)
        {
            Logger.Debug(m => m.Message("Updating split record {0}-{1} HAWB[{2}] SRF[{3}]", splitRecord.AirWaybillPrefix, splitRecord.AirWaybillMaster, splitRecord.AirWaybillHouse ?? "NULL", splitRecord.AirWaybillSplitReference));

            if (splitRecord.QuanebexInventoryStatusId == new Guid("A44326E1-A4E7-46EC-B227-9CB500BF8976"))
            {
                splitRecord.QuanebexInventoryStatusId = new Guid("D2137EB1-D5C0-447A-87D1-9CB500DF7458");
            }
            else if (splitRecord.QuanebexInventoryStatusId == new Guid("2CC0E4E5-A50E-4C1B-B188-9CB500C01ACC"))
            {
                splitRecord.IsRecordDeleted = true;
            }
            else
            {
                Logger.Debug("Split record was just amended - leave the status as it is and just set data modified to false.");
            }
            splitRecord.DataModified = false;
        }

        /// <summary>
        /// The status id is parsed with new Guid(string), which throws FormatException on a
        /// malformed string. Every caller in this class passes a literal. The message is logged
        /// before the status changes.
        /// </summary>
        private void SetInventoryStatusAndLog(IQuanebexInventory inventoryRecord, string statusId, string messagetoLog)
        {
            Logger.Debug(m => m.Message(messagetoLog));
            inventoryRecord.QuanebexInventoryStatusId = new Guid(statusId);
        }
    }
}
