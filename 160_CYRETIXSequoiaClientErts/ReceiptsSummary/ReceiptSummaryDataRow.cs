/*
 * Builds the rows of the receipt summary grid from an inventory record and all its child
 * inventories. Reference, house and split values are copied at construction. The received count,
 * user, time and notes are read from the wrapped receipt on each access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.ReceiptsSummary
{
    public class ReceiptSummaryDataRow : IReceiptSummaryDataRow
    {
        public string Reference { get; private set; }
        public string HouseBillNumber { get; private set; }
        public string SplitReference { get; private set; }
        public int Received { get { return ErtsInventoryReceipt.PiecesReceived.Value; } }
        /// <summary>
        /// These casts throw InvalidCastException if the receipt or user is not of the expected
        /// data-row type.
        /// </summary>
        public string ReceivedBy { get { return ((UserDataRow)ErtsInventoryReceipt.ErtsReceipt.ReceivedByUser).FullName; } }
        public DateTime ReceivedOn { get { return ((ErtsReceiptDataRow)ErtsInventoryReceipt.ErtsReceipt).ReceiveTime; } }
        public string Comments { get { return ((ErtsReceiptDataRow)ErtsInventoryReceipt.ErtsReceipt).Notes; } }
        public ErtsInventoryReceipt ErtsInventoryReceipt { get; private set; }

        public ReceiptSummaryDataRow(string reference, string house, string splitReference, ErtsInventoryReceipt ertsInventoryReceipt)
        {
            Reference = reference;
            HouseBillNumber = house;
            SplitReference = splitReference;
            ErtsInventoryReceipt = ertsInventoryReceipt;
        }

        /// <summary>
        /// Appends rather than replaces, so rows already in the list are kept.
        /// </summary>
        public static void GetListOfReceipts(ErtsInventory ertsInventory, List<ReceiptSummaryDataRow> receiptSummaryDataRows)
        {
            // Deleted receipts are skipped. Each row takes the house and split values of the
            // inventory that owns the receipt, not those of the top-level record.
            var groupItems = ertsInventory.ErtsInventoryReceipts.Where(ertsInventoryReceipt => !ertsInventoryReceipt.IsDeleted)
                                                                .Select(
                                                                    ertsInventoryReceipt =>
                                                                    new ReceiptSummaryDataRow(
                                                                        ertsInventoryReceipt.ErtsReceipt.Reference,
                                                                        ertsInventory.AirWaybillHouse,
                                                                        ertsInventory.AirWaybillSplitReference,
                                                                        ertsInventoryReceipt)
                );

            receiptSummaryDataRows.AddRange(groupItems);

            // Depth-first: a parent with receipts A (deleted) and B and one child with receipt C
            // yields B's row followed by C's row.
            foreach (var child in ertsInventory.ChildErtsInventories)
            {
                GetListOfReceipts(child, receiptSummaryDataRows);
            }
        }
    }
}
