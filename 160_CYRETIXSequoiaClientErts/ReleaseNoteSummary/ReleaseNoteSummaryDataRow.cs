/*
 * Holds one row of the release note summary and builds those rows from an inventory record and all
 * its descendants. GetListOfReleaseNotes walks the tree depth-first, appending to one caller-owned
 * list, and GetReleaseNotes turns each inventory release into a row. Releases whose house waybill,
 * split reference, note reference, agent code, printed date and delivered date all match are
 * merged into one row by summing their pieces. Reference and PrintedOn are read live from the
 * release note rather than stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNoteSummary
{
    public class ReleaseNoteSummaryDataRow : IReleaseNoteSummaryDataRow
    {
        public ErtsReleaseNote ErtsReleaseNote { get; private set; }

        public string Reference
        {
            get { return ErtsReleaseNote.Reference; }
        }

        public string HouseWaybillNumber { get; private set; }

        public string SplitReferenceNumber { get; private set; }

        public Int32 Pieces { get; private set; }

        public Agent NominatedAgent { get; private set; }

        public DateTime PrintedOn
        {
            get { return ErtsReleaseNote.PrintedOn; }
        }

        /// <summary>
        /// Null when the release note has no delivery.
        /// </summary>
        public DateTime? Delivered { get; private set; }

        public ReleaseNoteSummaryDataRow(ErtsReleaseNote ertsReleaseNote,
            string houseWaybillNumber, string splitReferenceNumber,
            int pieces, Agent nominatedAgent, DateTime? deliveredOn)
        {
            ErtsReleaseNote = ertsReleaseNote;
            HouseWaybillNumber = houseWaybillNumber;
            SplitReferenceNumber = splitReferenceNumber;
            Pieces = pieces;
            NominatedAgent = nominatedAgent;
            Delivered = deliveredOn;
        }

        /// <summary>
        /// The caller supplies the list, and rows found in children are merged with rows already
        /// added for the parent or earlier siblings.
        /// </summary>
        public static void GetListOfReleaseNotes(ErtsInventory ertsInventory, List<ReleaseNoteSummaryDataRow> dataRows)
        {
            if (ertsInventory.ErtsReleaseNotes.Count >= 0)
            {
                GetReleaseNotes(ertsInventory, dataRows);
            }
            foreach (var childErtsInventory in ertsInventory.ChildErtsInventories)
            {
                GetListOfReleaseNotes(childErtsInventory, dataRows);
            }
        }

        private static void GetReleaseNotes(ErtsInventory ertsInventory, List<ReleaseNoteSummaryDataRow> dataRows)
        {
            // Flattens every inventory release across all of this inventory's release notes into
            // one sequence.
            foreach (var inventoryRelease in
                ertsInventory.ErtsReleaseNotes.SelectMany(ertsReleaseNote => ertsReleaseNote.ErtsInventoryReleases,
                                                          (ertsReleaseNote, inventoryRelease) => inventoryRelease))
            {
                // Get delivered on date from inventory release.
                var deliveredOnDate = (!inventoryRelease.ErtsReleaseNote.ErtsDelivery.IsBusinessObjectNull()
                    ? (DateTime?)inventoryRelease.ErtsReleaseNote.ErtsDelivery.DeliveredOn
                    : null);
                // Find existing release note in data source

                var existingReleaseNote = dataRows.Find(dr => (
                                          dr.HouseWaybillNumber == ertsInventory.AirWaybillHouse
                                          && dr.SplitReferenceNumber == ertsInventory.AirWaybillSplitReference
                                          && dr.Reference == inventoryRelease.ErtsReleaseNote.Reference
                                          && dr.NominatedAgent.Code == ertsInventory.Agent.Code
                                          && dr.PrintedOn == inventoryRelease.ErtsReleaseNote.PrintedOn
                                          && dr.Delivered == deliveredOnDate)
                    );
                if (existingReleaseNote != null)
                {
                    // Example: two releases of one note with 5 and 3 pieces, same waybill, agent
                    // and dates, give one row with 8 pieces.
                    existingReleaseNote.Pieces = existingReleaseNote.Pieces + inventoryRelease.PiecesDelivered;
                    continue;
                }

                // A new row starts with this release's pieces; later matching releases add to it.
                dataRows.Add(new ReleaseNoteSummaryDataRow(
                                 inventoryRelease.ErtsReleaseNote, ertsInventory.AirWaybillHouse, ertsInventory.AirWaybillSplitReference,
                                 inventoryRelease.PiecesDelivered, ertsInventory.Agent, deliveredOnDate)
                    );
            }
        }
    }
}
