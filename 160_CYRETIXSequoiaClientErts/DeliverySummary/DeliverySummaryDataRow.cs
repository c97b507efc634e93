/*
 * Flattens an inventory tree into display rows for the delivery summary grid, one row per release
 * note that has a delivery. Each row wraps the delivery object and copies in the release note
 * reference, the inventory's house and split references and a summed piece count. Reference,
 * delivered-by and date are read live from the wrapped delivery. Rows are appended to a list the
 * caller owns: first the inventory's own rows, then each child inventory's rows, found by
 * recursion.
 */
namespace CYRETIX.Sequoia.Client.Erts.DeliverySummary
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.BusinessObjectModel;

    public class DeliverySummaryDataRow : IDeliverySummaryDataRow
    {
        public ErtsDelivery ErtsDelivery { get; private set; }

        public string Reference
        {
            get { return ErtsDelivery.Reference; }
        }

        public string HouseWaybillNumber { get; private set; }

        public string SplitReferenceNumber { get; private set; }

        public string ReleaseNoteReference { get; private set; }
        
        public string DeliveredBy
        {
            get { return ErtsDelivery.DeliveredByUser.FullName; }
        }

        public int Delivered { get; private set; }

        public DateTime? DeliveredOn
        {
            get
            {
                // A null business object gives null here instead of its date.
                if (ErtsDelivery.IsBusinessObjectNull() == false)
                {
                    return ErtsDelivery.DeliveredOn;
                }

                return null;
            }
        }

        public DeliverySummaryDataRow(
            ErtsDelivery ertsDelivery, 
            string releaseNoteReference,
            string houseWaybillNumber, 
            string splitReferenceNumber, 
            int piecesDelivered)
        {
            ErtsDelivery = ertsDelivery;

            HouseWaybillNumber = houseWaybillNumber;
            SplitReferenceNumber = splitReferenceNumber;
            Delivered = piecesDelivered;
            ReleaseNoteReference = releaseNoteReference;
        }

        /// <summary>
        /// Appends into dataRows instead of returning a list, so the caller owns the list and every
        /// recursive call can add to it. Nothing is cleared first, so passing a list that already
        /// has rows keeps them.
        /// </summary>
        public static void GetListOfDeliverySummaryRows(ErtsInventory ertsInventory, List<DeliverySummaryDataRow> dataRows)
        {
            foreach (var ertsReleaseNote in ertsInventory.ErtsReleaseNotes.Select((ertsReleaseNote) => ertsReleaseNote))
            {
                // Release notes with no delivery produce no row.
                if (ertsReleaseNote.ErtsDelivery.IsBusinessObjectNull() == false)
                {
                    // Example: inventory releases delivering 3 and 4 pieces give a row with
                    // Delivered = 7. A release note with no releases gives 0.
                    var totalPiecesDelivered =
                        ertsReleaseNote.ErtsInventoryReleases.Select(
                            (ertsInventoryRelease) => ertsInventoryRelease.PiecesDelivered).Sum();

                    var newRow = new DeliverySummaryDataRow(
                        ertsReleaseNote.ErtsDelivery,
                        ertsReleaseNote.Reference,
                        ertsInventory.AirWaybillHouse,
                        ertsInventory.AirWaybillSplitReference,
                        totalPiecesDelivered);

                    dataRows.Add(newRow);
                }
            }

            // Children are visited after the parent's own rows, depth-first. Each child's rows
            // carry that child's house and split references, not the parent's.
            if (ertsInventory.HasChildren)
            {
                foreach (var childErtsInventory in ertsInventory.ChildErtsInventories)
                {
                    GetListOfDeliverySummaryRows(childErtsInventory, dataRows);
                }
            }
        }
    }
}
