/*
 * Wraps an ERTS release note and its inventory record as one deliverable-goods row, exposing flat
 * display values read directly from those objects rather than from a query. The constructor
 * rejects a note that already has a delivery, and the static list builder filters such notes out
 * first, so building a list does not hit that exception. The description combines a resource
 * prefix with a pieces-released-of-expected count, where the prefix depends on whether the note is
 * a part release and whether it completes the expected pieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.DeliverGoods
{
    /// <summary>
    /// This class provides a simple means of returning a set of data without hitting the database
    /// </summary>
    public class DeliverGoodsDataRow : IDeliverGoodsDataRow
    {
        /// <summary>
        /// The Release Note.
        /// </summary>
        public Sequoia.BusinessObjectModel.ErtsReleaseNote ErtsReleaseNote { get; private set; }

        /// <summary>
        /// The inventory record obtained from the Release Note.
        /// </summary>
        public Sequoia.BusinessObjectModel.ErtsInventory ErtsInventoryRecord { get; private set; }

        public string Shed
        {
            get { return ErtsInventoryRecord.Shed; }
        }

        /// <summary>
        /// Joins the prefix and master with a hyphen; the house and split parts are exposed
        /// separately.
        /// </summary>
        public string AirWaybillFull
        {
            get { return string.Format("{0}-{1}", ErtsInventoryRecord.AirWaybillPrefix, ErtsInventoryRecord.AirWaybillMaster); }
        }

        public string AirWaybillHouse
        {
            get { return ErtsInventoryRecord.AirWaybillHouse; }
        }

        public string AirWaybillSplit
        {
            get { return ErtsInventoryRecord.AirWaybillSplitReference; }
        }

        public int NumberOfPiecesReleased
        {
            get
            {
                // Sums the received-piece counts on the receipt behind each inventory release of
                // this note, skipping receipts with no count; yields 0 when none have one.
                return ErtsReleaseNote.ErtsInventoryReleases
                    .Where(inventoryRelease => inventoryRelease.ErtsInventoryReceipt.PiecesReceived.HasValue)
                    .Sum(inventoryRelease => inventoryRelease.ErtsInventoryReceipt.PiecesReceived.Value);
            }
        }

        /// <summary>
        /// A missing expected count reads as 0, so the description and part-release check still
        /// compute.
        /// </summary>
        public int NumberOfPiecesExpected
        {
            get
            {
                if (ErtsInventoryRecord.PiecesExpected == null)
                {
                    return 0;
                }

                return ErtsInventoryRecord.PiecesExpected.Value;
            }
        }

        public decimal GrossWeight
        {
            get
            {
                if (ErtsInventoryRecord.GrossWeight == null)
                {
                    return 0;
                }

                return ErtsInventoryRecord.GrossWeight.Value;
            }
        }

        public string Description
        {
            get { return GetDescription(); }
        }

        public string Reference
        {
            get { return ErtsReleaseNote.Reference; }
        }

        public DeliverGoodsDataRow(Sequoia.BusinessObjectModel.ErtsReleaseNote releaseNote)
        {
            // Runs before any property is assigned, so a note that is already delivered never
            // produces a row.
            CheckReleaseNoteIsUndelivered(releaseNote);

            ErtsReleaseNote = releaseNote;

            ErtsInventoryRecord = releaseNote.ErtsInventory;
        }

        public static IList<DeliverGoodsDataRow> GetListOfDeliverableGoodsDataRows(IList<Sequoia.BusinessObjectModel.ErtsReleaseNote> releaseNotes)
        {
            var deliverableGoods = new List<DeliverGoodsDataRow>();

            // Keeps only notes whose delivery is a null business object, the same test the
            // constructor enforces.
            IEnumerable<DeliverGoodsDataRow> deliverable = releaseNotes.Where(releaseNote => releaseNote.ErtsDelivery.IsBusinessObjectNull()).Select(releaseNote => new DeliverGoodsDataRow(releaseNote));

            deliverableGoods.AddRange(deliverable);

            return deliverableGoods;
        }

        private static void CheckReleaseNoteIsUndelivered(Sequoia.BusinessObjectModel.ErtsReleaseNote releaseNote)
        {
            if (!releaseNote.ErtsDelivery.IsBusinessObjectNull())
            {
                string message = string.Format(Resources.ReleaseNoteHasAlreadyBeenDeliveredMessage, releaseNote.Reference);

                throw new InvalidOperationException(message);
            }
        }

        private string GetDescription()
        {
            var description = new StringBuilder();

            // For example, 4 released of 10 expected gives " 4 of 10"; the leading space separates
            // it from the prefix inserted at position 0.
            description.AppendFormat(" {0} of {1}", NumberOfPiecesReleased, NumberOfPiecesExpected);

            if (!ErtsReleaseNote.IsPartRelease)
            {
                return description.Insert(0, Resources.ReleaseDescription).ToString();
            }

            return GetPartReleaseDescription(description);
        }

        private string GetPartReleaseDescription(StringBuilder description)
        {
            // With 10 expected, 4 released and 6 already delivered, 10 equals 4 + 6, so the
            // last-part prefix is used; with 2 delivered the plain part-release prefix is used.
            if (NumberOfPiecesExpected != NumberOfPiecesReleased + ErtsInventoryRecord.PiecesDelivered)
            {
                return description.Insert(0, Resources.PartReleaseDescription).ToString();

            }

            return description.Insert(0, Resources.LastPartReleaseDescription).ToString();
        }
    }
}
