/*
 * Recomputes the inventory status of an amended Quanebex record from its customs status and its
 * expected, received and delivered piece counts. UpdateAfterAmendment is the single entry point:
 * it picks a branch by CustomsStatusId and hands off to the private helpers. Every status change
 * goes through SetInventoryStatusAndLog, which logs, writes the new status ID onto the record and
 * clears its DataModified flag. Results reach the caller only through that mutated record. One
 * branch also resolves a release-note printer from the Unity container and prints a release note
 * before the status is set.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Mpe.Common.Proxies;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Quanebex.SendQuanebexRecordsToCcsuk
{
    /// <summary>
    /// Holds no state between calls apart from the container, so one instance can process any
    /// number of records in sequence.
    /// </summary>
    class InventoryRecordPostProcessor
    {
        /// <summary>
        /// A single static logger shared by all instances, named after the declaring type found
        /// through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Used only to resolve an IReleaseNotePrinter each time a fully received consignment with
        /// status 1 set is processed.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        public InventoryRecordPostProcessor(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// The proxy and credential are passed on only to the release-note printer; all other
        /// branches ignore them.
        /// </summary>
        public void UpdateAfterAmendment(IQuanebexInventory amendedRecord, IQuanebexServiceProxy quanebexServiceProxy, ICredential userCredential)
        {
            // Null house or split references are logged as empty text, so the message keeps its
            // shape for master-only records.
            Logger.Debug(m => m.Message("Processing record {0}-{1} HAWB[{2}] SRF[{3}] for update after amendment", amendedRecord.AirWaybillPrefix, amendedRecord.AirWaybillMaster, string.IsNullOrEmpty(amendedRecord.AirWaybillHouse) ? string.Empty : amendedRecord.AirWaybillHouse, string.IsNullOrEmpty(amendedRecord.AirWaybillSplitReference) ? string.Empty : amendedRecord.AirWaybillSplitReference));

            // The first check matches any of five customs status IDs and the later checks match
            // single IDs. A record with no CustomsStatusId fails every comparison and ends in the
            // final else branch.
            if (amendedRecord.CustomsStatusId.HasValue && new[]{new Guid("A642767A-DEE3-4E14-AFF2-9B2A00A20BD4"), new Guid("045192A5-5BD8-41A6-9396-9B2A00A20164"), new Guid("DCB88739-C406-489A-80DD-9B2A00A27065"), new Guid("82BC0355-0709-424B-A4F7-9B2A00A2823D"), new Guid("BABAF95D-777E-4C2E-9E2C-9B2A00AB7942")}.Contains(amendedRecord.CustomsStatusId.Value))
            {
                ProcessCustomsClearedOrEcConsignment(amendedRecord, quanebexServiceProxy, userCredential);
            }
            else if (amendedRecord.CustomsStatusId == new Guid("14A1C4A3-EB5C-4F75-8028-9B2A00A2682B"))
            {
                SetInventoryStatusAndLog(amendedRecord, "C843A64D-9C4C-41B9-8D1A-9B2A0098EA6F", "Quanebex record amended - setting status to 'Consignment seized, destroyed or retained by Customs'");
            }
            else if (amendedRecord.CustomsStatusId == new Guid("7C392A7E-8A44-4625-BD05-9B2A00A25EF0"))
            {
                SetInventoryStatusAndLog(amendedRecord, "F16A177D-74F9-408B-AB77-9B2A009914C6", "Superior Quanebex record amended - setting status to 'Consignment queried/detained'");
            }
            else if (amendedRecord.CustomsStatusId == new Guid("8AC7FF82-8195-49E1-9F2D-9B2A00A1F3A5"))
            {
                ProcessEntryOrRemovalRequestAccepted(amendedRecord);
            }
            else if (amendedRecord.CustomsStatusId == new Guid("C9C41D07-DE68-407B-B9B0-9B2A00A289D8"))
            {
                SetStatusForCancelledConsignment(amendedRecord);
            }
            else
            {
                SetStatusForNoCustomsStatus(amendedRecord);
            }
        }

        /// <summary>
        /// Handles records whose customs status matched none of the known IDs, including records
        /// with none at all.
        /// </summary>
        private void SetStatusForNoCustomsStatus(IQuanebexInventory amendedRecord)
        {
            // A missing or zero expected count, or more pieces received than expected, counts as a
            // discrepancy. For example, expected 5 and received 6 goes this way.
            if (!amendedRecord.PiecesExpected.HasValue ||
                (amendedRecord.PiecesExpected.Value == 0) ||
                (amendedRecord.PiecesReceived > amendedRecord.PiecesExpected.Value))
            {
                SetInventoryStatusAndLog(amendedRecord, "0A8A2C5F-B239-4CAE-BCED-9B2A0098B3AA", "Quanebex record amended but no customs status set. Setting status to 'Goods discrepancy'");
                // Returning here stops the reset below from overwriting the discrepancy status
                // just set.
                return;
            }

            // The status is reset only when the current status is one of these five IDs. Any other
            // status, or none, leaves the record untouched, so DataModified is not cleared either.
            if (amendedRecord.QuanebexInventoryStatusId.HasValue &&
                new[]{new Guid("A44326E1-A4E7-46EC-B227-9CB500BF8976"), new Guid("AFAC7AE4-B6B1-4401-B22B-9CC400AA143E"), new Guid("2E341656-17EB-458D-91F4-9D4100B1AC93"), new Guid("0A8A2C5F-B239-4CAE-BCED-9B2A0098B3AA"),
                   new Guid("0C43FBBD-DB28-42B0-9B1B-9CA800FD7AC2")}.Contains(amendedRecord.QuanebexInventoryStatusId.Value))
            {
                SetInventoryStatusAndLog(amendedRecord, "D2137EB1-D5C0-447A-87D1-9CB500DF7458", string.Format("Quanebex record amended but no customs status set. Resetting the status from ID {0} to 'ConsignmentCreated'", amendedRecord.QuanebexInventoryStatusId.Value));
            }
        }

        private void SetStatusForCancelledConsignment(IQuanebexInventory amendedRecord)
        {
            // Uses the same discrepancy test as SetStatusForNoCustomsStatus, but always sets a
            // status: either the discrepancy status or the created status.
            if (!amendedRecord.PiecesExpected.HasValue ||
                (amendedRecord.PiecesExpected.Value == 0) ||
                (amendedRecord.PiecesReceived > amendedRecord.PiecesExpected.Value))
            {
                SetInventoryStatusAndLog(amendedRecord, "0A8A2C5F-B239-4CAE-BCED-9B2A0098B3AA", "Quanebex record amended - setting status to 'Goods discrepancy'");
            }
            else
            {
                SetInventoryStatusAndLog(amendedRecord, "D2137EB1-D5C0-447A-87D1-9CB500DF7458", "Quanebex record amended - setting status to 'Consignment Created'");
            }
        }

        private void ProcessEntryOrRemovalRequestAccepted(IQuanebexInventory amendedRecord)
        {
            // Upper-casing makes the "ROUTE 2" match case-insensitive, so "Route 2" in the summary
            // text also selects the goods-inspection status.
            if (!string.IsNullOrEmpty(amendedRecord.CustomsSummaryText) && amendedRecord.CustomsSummaryText.ToUpper().Contains("ROUTE 2"))
            {
                SetInventoryStatusAndLog(amendedRecord, "5A95324B-B93A-4DB4-91B7-9CA800FE3753", "Quanebex record amended - setting status to 'Consignment Awaiting Goods Inspection'");
            }
            else
            {
                SetInventoryStatusAndLog(amendedRecord, "8D87B9A9-4B61-43EE-AF68-9BEEC7941560", "Quanebex record amended - setting status to 'Consignment awaiting release'");
            }
        }

        private void ProcessCustomsClearedOrEcConsignment(IQuanebexInventory amendedRecord, IQuanebexServiceProxy quanebexServiceProxy, ICredential userCredential)
        {
            // Set the status to indicate release if status 1 is set...
            if (amendedRecord.Status1Set.HasValue &&
                // ...and all pieces have been received
                amendedRecord.PiecesExpected.HasValue &&
                amendedRecord.PiecesExpected.Value == amendedRecord.PiecesReceived)
            {
                ProcessAndSetStatusForStatus1CustomsClearedConsignment(amendedRecord, quanebexServiceProxy, userCredential);
            }
            else
            {
                SetStatusForNonStatus1CustomsClearedConsignment(amendedRecord);
            }
        }

        private void ProcessAndSetStatusForStatus1CustomsClearedConsignment(IQuanebexInventory amendedRecord, IQuanebexServiceProxy quanebexServiceProxy, ICredential userCredential)
        {
            // The printer is resolved on every call. It is printed before the status is changed,
            // so it sees the record with its previous status.
            var releaseNotePrinter = m_UnityContainer.Resolve<IReleaseNotePrinter>();
            releaseNotePrinter.PrintReleaseNote(amendedRecord, quanebexServiceProxy, userCredential);

            // Received already equals expected here. For example, received 4 and delivered 0 gives
            // the awaiting-delivery status.
            if (amendedRecord.PiecesDelivered == 0)
            {
                SetInventoryStatusAndLog(amendedRecord, "ED5E2347-74F9-43A7-954E-9D28008F3DCD", "Quanebex record amended - setting status to 'Consignment Released and Awaiting Delivery'");
            }
            else if (amendedRecord.PiecesReceived > amendedRecord.PiecesDelivered)
            {
                SetInventoryStatusAndLog(amendedRecord, "998777C4-DBD2-4BC4-886E-9D28008EB868", "Quanebex record amended - setting status to 'Goods partially delivered Awaiting Further Delivery'");
            }
            else if (amendedRecord.PiecesReceived != amendedRecord.PiecesDelivered)
            {
                SetInventoryStatusAndLog(amendedRecord, "25CE1182-A758-461A-91E8-9B2A00988AAD", "Quanebex record amended - setting status to 'Goods partially delivered'");
            }
            else
            {
                // Reached only when delivered equals received and is not zero.
                SetInventoryStatusAndLog(amendedRecord, "C37DA06E-1453-4F5F-8328-9B2A0098A2F4", "Quanebex record amended - setting status to 'Goods delivered'");
            }
        }

        private void SetInventoryStatusAndLog(IQuanebexInventory inventoryRecord, string statusId, string messagetoLog)
        {
            Logger.Debug(m => m.Message(messagetoLog));
            inventoryRecord.QuanebexInventoryStatusId = new Guid(statusId);
            // Clearing DataModified on every status change means each branch that sets a status
            // leaves the record unflagged.
            inventoryRecord.DataModified = false;
        }

        private void SetStatusForNonStatus1CustomsClearedConsignment(IQuanebexInventory amendedRecord)
        {
            // With no expected count, any received piece is a discrepancy. With one, only
            // receiving more than expected is; expected 5 and received 5 passes on.
            if ((!amendedRecord.PiecesExpected.HasValue && amendedRecord.PiecesReceived > 0) ||
                (amendedRecord.PiecesExpected.HasValue && amendedRecord.PiecesReceived > amendedRecord.PiecesExpected.Value))
            {
                SetInventoryStatusAndLog(amendedRecord, "0A8A2C5F-B239-4CAE-BCED-9B2A0098B3AA", "Quanebex record amended - setting status to 'Goods discrepancy'");
            }
            else if (amendedRecord.PiecesReceived > 0)
            {
                // Received is now positive and not above expected, if expected is known.
                UpdateStatusForPiecesReceived(amendedRecord);
            }
            else
            {
                // Reached when no pieces are recorded as received.
                SetInventoryStatusAndLog(amendedRecord, "E88E6350-071C-4506-9730-9B2A0098C76D", "Quanebex record amended - setting status to 'Consignment released'");
            }
        }

        private void UpdateStatusForPiecesReceived(IQuanebexInventory amendedRecord)
        {
            // Received is positive here, so zero delivered means the consignment is still waiting
            // for its delivery to start.
            if (amendedRecord.PiecesDelivered == 0)
            {
                SetInventoryStatusAndLog(amendedRecord, "FDDC32C7-DF58-4911-A12E-9D28008EF910", "Quanebex record amended - setting status to 'Consignment Release and Awaiting part delivery'");
            }
            else if (amendedRecord.PiecesReceived == amendedRecord.PiecesDelivered)
            {
                // Delivered equal to received still gives a partially-delivered status, unlike the
                // status 1 path, which gives the delivered status for equal counts.
                SetInventoryStatusAndLog(amendedRecord, "25CE1182-A758-461A-91E8-9B2A00988AAD", "Quanebex record amended - setting status to 'Goods Partially Delivered'");
            }
            else
            {
                // Covers delivered both below and above received, e.g. received 3 with delivered 1
                // or with delivered 5.
                SetInventoryStatusAndLog(amendedRecord, "998777C4-DBD2-4BC4-886E-9D28008EB868", "Quanebex record amended - setting status to 'Goods Partially Delivered Awaiting Further Delivery'");
            }
        }
    }
}
