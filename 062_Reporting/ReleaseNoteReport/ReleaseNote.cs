/*
 * Turns one ErtsReleaseNote and its inventory into the tag values of a printable release note or
 * removal authority. BuildReport runs three steps in order: it calls GetReportDataSource, then
 * fills a fresh ReleaseNoteTags with header and body values, then marks the note printed and saves
 * it. The steps that fill the tags read HasBeenPrinted before UpdateReportDataObject sets it, so a
 * first print gets no REPRINT label. The body steps share m_PiecesToRelease: the location step
 * adds to it, and the release detail step formats it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Reporting.Reports.ReleaseNoteReport
{
    /// <summary>
    /// NonSerialized fields are skipped when the object is serialized, so the tags, the declaration
    /// and the piece count exist only after BuildReport has run on this instance.
    /// </summary>
    [Serializable]
    public class ReleaseNote : XtraTextReportBase<ErtsReleaseNote>
    {
        [NonSerialized]
        private ReleaseNoteTags m_Tags;

        [NonSerialized]
        private Declaration m_AssociatedDeclaration;

        /// <summary>
        /// This is added to with += in SetLocationAndPiecesTags and read in
        /// SetBodyReleaseDetailTags, so the location step must run first.
        /// </summary>
        [NonSerialized]
        private int m_PiecesToRelease;

        /// <summary>
        /// The cast requires ReportBusinessObjectType to be an ErtsReleaseNoteDataRow at runtime;
        /// any other type throws InvalidCastException.
        /// </summary>
        protected ErtsInventory ErtsInventory
        {
            get { return ((ErtsReleaseNoteDataRow) ReportBusinessObjectType).ErtsInventory; }
        }

        protected Declaration AssociatedDeclaration
        {
            get { return m_AssociatedDeclaration; }
        }

        /// <summary>
        /// Captured once in PopulateTags so that the report date tag and the report time tag come
        /// from the same instant.
        /// </summary>
        protected DateTime ReportDateTime { get; private set; }

        internal ReleaseNoteTags Tags
        {
            get { return m_Tags; }
        }

      

        /// <summary>
        /// Does nothing; the tags are produced by calling BuildReport instead.
        /// </summary>
        public override void GenerateReport()
        {
            
        }

        /// <summary>
        /// The data source is loaded first because every tag step reads ReportBusinessObjectType.
        /// The tags are set before the printed flag changes, so a first print is not labelled as a
        /// reprint.
        /// </summary>
        public void BuildReport()
        {
            GetReportDataSource();
            SetReportTags();
            UpdateReportDataObject();
        }

        protected override void SetReportTags()
        {
            PopulateTags();
        }

        private void PopulateTags()
        {
            ReportDateTime = DateTime.Now;
            // The declaration is looked up before the body tags because SetBodyReleaseDetailTags
            // reads AssociatedDeclaration.
            m_AssociatedDeclaration = CheckForAssociatedDeclaration();
            // A new tag object on each call means comment, marks and location lines from an
            // earlier build are not carried over.
            m_Tags = new ReleaseNoteTags();
            SetHeaderTags();
            SetBodyTags();

            // LinkUri and Key are inherited properties; the inventory ID serves as the key.
            LinkUri = ReleaseNoteConstants.LinkUri;
            Key = ErtsInventory.ErtsInventoryID;
        }

        /// <summary>
        /// Only the first print stamps PrintedOn and saves. A reprint leaves PrintedOn at the first
        /// print time, which GetPrintedPartReleaseLabelText sorts by.
        /// </summary>
        private void UpdateReportDataObject()
        {
            if (ReportBusinessObjectType.HasBeenPrinted)
            {
                return;
            }
            ReportBusinessObjectType.HasBeenPrinted = true;
            ReportBusinessObjectType.PrintedOn = DateTime.Now;
            ReportBusinessObjectType.PersistenceManager.SaveChanges();
        }

        /// <summary>
        /// Builds the master UCR from the inventory, fetches the SadHeader that matches it and
        /// returns that header's Declaration.
        /// </summary>
        private Declaration CheckForAssociatedDeclaration()
        {
            var query = BusinessObjectModel.RdbLibrary.SadHeaderQueries.GetSadHeaderByMasterUcr(ErtsInventory.GenerateMasterUcr());
            var sadHeader = ErtsInventory.PersistenceManager.GetEntity<SadHeader>(query);
            return sadHeader.Declaration;
        }

        private void SetHeaderTags()
        {
            SetHeaderKeyInformationTags();
            SetHeaderConsignmentDetailTags();
            m_Tags.Origin = ErtsInventory.OriginUnLocation.IataPortCode;
            m_Tags.Destination = ErtsInventory.DestinationUnLocation.IataPortCode;

            var customsStatus = ErtsInventory.CustomsStatus.Code;

            // Only status "CB" adds the two warning lines. The shed code is followed directly by
            // its port code, so shed "A1" at port "ABC" gives "Shed A1ABC".
            if (customsStatus == "CB")
            {
                m_Tags.IsrWarningLabel1 = "These goods are the subject of an Inter-Shed";
                m_Tags.IsrWarningLabel2 = string.Format(CultureInfo.InvariantCulture, "Removal and must only be released to Shed {0}{1}", ErtsInventory.InterShedRemoval.Shed.Code, ErtsInventory.InterShedRemoval.Shed.UnLocation.IataPortCode);
            }
        }

        private void SetHeaderKeyInformationTags()
        {
            m_Tags.RefNo = ReportBusinessObjectType.Reference;
            // The times use invariant 24-hour "HHmm", so 2:05 pm gives "1405".
            m_Tags.ReportTime = ReportDateTime.ToString(ReleaseNoteConstants.ReleaseNoteTimeFormat, CultureInfo.InvariantCulture);
            m_Tags.ReportDate = ReportDateTime.ToString(ReleaseNoteConstants.ReleaseNoteDayMonthYearFormat, CultureInfo.InvariantCulture);

            SetReportTitleTag();

           // This runs before UpdateReportDataObject, so the note shows REPRINT only if an earlier
           // build already marked it printed.
           if (ReportBusinessObjectType.HasBeenPrinted)
			m_Tags.ReprintLabel = ReleaseNoteConstants.Reprint;


			if (ReportBusinessObjectType.IsPartRelease)
			{
				m_Tags.PartReleaseLabel = GetPartReleaseLabel();
			}
        }

        private void SetHeaderConsignmentDetailTags()
        {
            m_Tags.ShedLoc = ErtsInventory.DestinationUnLocation.IataPortCode;
            m_Tags.ShedId = ErtsInventory.Badge.Role;
            m_Tags.Prefix = ErtsInventory.AirWaybillPrefix;
            m_Tags.Master = ErtsInventory.AirWaybillMaster;
            // When a split reference is present, HouseDelim is set as well, even if House is
            // empty.
            if (!string.IsNullOrEmpty(ErtsInventory.AirWaybillHouse))
            {
                m_Tags.HouseDelim = "-";
                m_Tags.House = ErtsInventory.AirWaybillHouse;
            }
            if (!string.IsNullOrEmpty(ErtsInventory.AirWaybillSplitReference))
            {
                m_Tags.HouseDelim = "-";
                m_Tags.SplitDelim = "-";
                m_Tags.Split = ErtsInventory.AirWaybillSplitReference;
            }
        }

        private void SetReportTitleTag()
        {
            var customsStatus = ErtsInventory.CustomsStatus.Code;
            // Customs status codes CB, CW and CT give the removal authority title; any other code,
            // including an empty one, gives the release note title.
            if (customsStatus == "CB"
                || customsStatus == "CW"
                || customsStatus == "CT")
            {
                m_Tags.ReportTitle = ReleaseNoteConstants.RemovalAuthorityTitle;
            }
            else
            {
                m_Tags.ReportTitle = ReleaseNoteConstants.ReleaseNoteTitle;
            }
        }

        /// <summary>
        /// Printed and unprinted notes use different rules to decide between PART RELEASE and LAST
        /// PART RELEASE.
        /// </summary>
        private string GetPartReleaseLabel()
        {
            if (ReportBusinessObjectType.HasBeenPrinted)
            {
                return GetPrintedPartReleaseLabelText();
            }
            return GetUnprintedPartReleaseLabelText();
        }

        private string GetPrintedPartReleaseLabelText()
        {
            // The sort is newest PrintedOn first, so First() is the inventory's most recently
            // printed note. First() throws if the inventory has no release notes.
            var partReleases = ReportBusinessObjectType.ErtsInventory.ErtsReleaseNotes
                  .OrderByDescending(ertsReleaseNote => ertsReleaseNote.PrintedOn);

            // LAST PART RELEASE needs every expected piece received and this note to be the latest
            // printed. If PiecesExpected is null, the lifted == comparison is false.
            if ((ReportBusinessObjectType.ErtsInventory.PiecesReceived == ReportBusinessObjectType.ErtsInventory.PiecesExpected) && (ReportBusinessObjectType == partReleases.First()))
                return ReleaseNoteConstants.LastPartRelease;

            return ReleaseNoteConstants.PartRelease;
        }

        private string GetUnprintedPartReleaseLabelText()
        {
            // Sums only the positive PiecesDelivered values on this note's own releases.
            var cumulativePiecesDelivered = ReportBusinessObjectType.ErtsInventoryReleases
                                            .Where(inventoryRelease => inventoryRelease.PiecesDelivered > 0)
                                            .Sum(inventoryRelease => inventoryRelease.PiecesDelivered);

            // Sums PiecesDelivered over every release of every note on the inventory, with no
            // filter on the sign.
            var cumulativePiecesReleasedSoFar = ReportBusinessObjectType.ErtsInventory.ErtsReleaseNotes
                .SelectMany(ertsInventoryReceipt => ertsInventoryReceipt.ErtsInventoryReleases, (ertsInventoryReceipt, delivery) => delivery.PiecesDelivered)
                .Sum();


          // Example: 10 pieces are expected and all notes together deliver 10, of which this note
          // delivers 4. Because 10 == 10 and 4 < 10, the result is LAST PART RELEASE. If this note
          // alone delivered all 10, then 10 < 10 fails and the result is PART RELEASE.
          if (ErtsInventory.PiecesExpected != null
              && ErtsInventory.PiecesExpected.Value == cumulativePiecesReleasedSoFar
              && cumulativePiecesDelivered < ErtsInventory.PiecesExpected.Value)
            return ReleaseNoteConstants.LastPartRelease;

            return ReleaseNoteConstants.PartRelease;
        }

        /// <summary>
        /// The location step must come before the release detail step because it fills
        /// m_PiecesToRelease.
        /// </summary>
        private void SetBodyTags()
        {
            SetBodyKeyInformationTags();
            SetLocationAndPiecesTags();
            SetBodyReleaseDetailTags();
            SetReleaseNoteComments();
            SetPackagesAndMarks();
        }

        private void SetReleaseNoteComments()
        {
            if (!string.IsNullOrEmpty(ReportBusinessObjectType.Comments))
            {
                // "Remarks: " is added only to the start of the whole text, and the split lines
                // are added in order.
                string[] releaseNoteRemarksCommentLines = Utilities.SplitMessageText("Remarks: " + ReportBusinessObjectType.Comments, 82);

                foreach (string commentLine in releaseNoteRemarksCommentLines)
                {
                    m_Tags.AddReleaseNoteCommentLine(commentLine);
                }
            }

            if (!string.IsNullOrEmpty(ReportBusinessObjectType.ErtsInventory.ExternalReference))
            {
				// The external reference line begins with a newline, which separates it from the
				// remarks text.
				m_Tags.AddReleaseNoteCommentLine(string.Format("{0}{1}", Environment.NewLine, "External Ref: " + ReportBusinessObjectType.ErtsInventory.ExternalReference));
            }
        }

        private void SetPackagesAndMarks()
        {
            // Marks that are null, empty or only whitespace add no lines. The text that is split
            // is the untrimmed original.
            if (ErtsInventory.PackagesAndMarks == null || string.IsNullOrEmpty(ErtsInventory.PackagesAndMarks.Trim()))
            {
                return;
            }

            string[] packagesAndMarksCommentLines = Utilities.SplitMessageText("Packages and Marks: " + ErtsInventory.PackagesAndMarks, 82);

            foreach (string commentLine in packagesAndMarksCommentLines)
            {
                m_Tags.AddPackagesAndMarksCommentLine(commentLine);
            }
        }

        private void SetBodyKeyInformationTags()
        {
            m_Tags.AgentCode = ErtsInventory.Agent.Code;
            m_Tags.AgentName = ErtsInventory.Agent.AgentName;
            if (ErtsInventory.PiecesExpected != null)
            {
                // Npx stays null when PiecesExpected is null, while Gwt is set to an empty string
                // in that case.
                m_Tags.Npx = ErtsInventory.PiecesExpected.Value.ToString(CultureInfo.InvariantCulture);
            }
            m_Tags.Npr = ErtsInventory.PiecesReceived.ToString(CultureInfo.InvariantCulture);
            m_Tags.Gwt = ErtsInventory.GrossWeight != null ? ErtsInventory.GrossWeight.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;

            // A split record shows its parent inventory's goods description.
            m_Tags.Description = (ErtsInventory.IsRecordASplit()) ? ErtsInventory.ParentErtsInventory.GoodsDescription : ErtsInventory.GoodsDescription;

            m_Tags.CustomsAction = ErtsInventory.CustomsSummaryText;

            if (ErtsInventory.CustomsSummaryTime.HasValue)
            {
                m_Tags.StatusTime = ErtsInventory.CustomsSummaryTime.Value.ToString(ReleaseNoteConstants.ReleaseNoteTimeFormat, CultureInfo.InvariantCulture);
                m_Tags.StatusDate = ErtsInventory.CustomsSummaryTime.Value.ToString(ReleaseNoteConstants.ReleaseNoteDayMonthYearFormat, CultureInfo.InvariantCulture);
            }
        }

        private void SetBodyReleaseDetailTags()
        {
            // RelTypeLabel only ever says PART RELEASE or RELEASE, unlike the header
            // PartReleaseLabel, which can say LAST PART RELEASE.
            m_Tags.RelTypeLabel = ReportBusinessObjectType.IsPartRelease ? ReleaseNoteConstants.PartRelease : ReleaseNoteConstants.Release;
            m_Tags.PiecesToRelease = m_PiecesToRelease.ToString(CultureInfo.InvariantCulture);
            m_Tags.Reference = ReportBusinessObjectType.AgentsReference;

            // The import reference label and value are set only when a declaration was found.
            if (!AssociatedDeclaration.IsBusinessObjectNull())
            {
                m_Tags.ImportRefLabel = "SAD Box 07 Ref:";
                m_Tags.ImportRef = AssociatedDeclaration.SadHeader.TraderReference;
            }

            if (ErtsInventory.Status1Set.HasValue)
            {
                m_Tags.Status1Time = ErtsInventory.Status1Set.Value.ToString(ReleaseNoteConstants.ReleaseNoteTimeFormat, CultureInfo.InvariantCulture);
                m_Tags.Status1Date = ErtsInventory.Status1Set.Value.ToString(ReleaseNoteConstants.ReleaseNoteDayMonthYearFormat, CultureInfo.InvariantCulture);
            }
        }

        private void SetLocationAndPiecesTags()
        {
            // Each release of this note becomes a row holding its receipt's warehouse location
            // name, its delivered pieces and the receipt's warehouse location reference.
            var locationsAndPieces = ReportBusinessObjectType.ErtsInventoryReleases.Select(ertsInventoryRelease => new { ertsInventoryRelease, location = ertsInventoryRelease.ErtsInventoryReceipt.ErtsWarehouseLocation.Location })
                .Select(e => new { e, locationRef = e.ertsInventoryRelease.ErtsInventoryReceipt.WarehouseLocationReference })
                .Select(e => new ReleaseNoteLocationAndPieces(e.e.location, e.e.ertsInventoryRelease.PiecesDelivered, e.locationRef))
                .ToList();

            var locations = new List<ReleaseNoteLocationAndPieces>();
            // Groups are sorted by location name. A location with more than one distinct reference
            // keeps one row per release. Otherwise its releases merge into one row with summed
            // pieces: location A with two releases of 3 and 2 pieces, both with reference R1,
            // becomes a single row "A 5 R1".
            foreach (var l in locationsAndPieces.GroupBy(x => x.Location).OrderBy(x => x.Key))
            {
                if (l.Select(x => x.WarehouseLocationReference).Distinct().Count() > 1)
                {
                    locations.AddRange(l);
                }
                else
                {
                    var pieces = new ReleaseNoteLocationAndPieces(l.Key, l.Sum(x => x.Pieces),
                        l.First().WarehouseLocationReference);
                    locations.Add(pieces);
                }
            }

            foreach (var location in locations)
            {
                m_Tags.AddLocationAndPieces(location.Location, location.Pieces, location.WarehouseLocationReference);
            }
            // Both branches keep every release's pieces, so this adds the note's total delivered
            // pieces.
            m_PiecesToRelease += locations.Sum(x => x.Pieces);
        }

        protected override void Dispose(bool disposing)
        {
            // The declaration reference is dropped before the base class disposes.
            m_AssociatedDeclaration = null;
            base.Dispose(disposing);
        }
    }
}
