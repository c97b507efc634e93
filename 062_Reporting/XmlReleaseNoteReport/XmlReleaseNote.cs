/*
 * Builds the values shown on a release note or removal authority printout from release note data
 * supplied as an XML string. BuildReport drives a fixed order. First, GetReportDataSource
 * deserializes ReferenceData.ReportDataSource into ReleaseNoteReportData. Then PopulateTags stamps
 * the current time, creates a fresh XmlReleaseNoteTags, fills header and then body values, and
 * sets LinkUri and Key; UpdateReportDataObject does nothing. GenerateReport is overridden to do
 * nothing, so results are read from Tags after BuildReport, and the private methods share
 * ReleaseNoteReportData, m_Tags, ReportDateTime and the running m_PiecesToRelease total.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.XmlReleaseNoteReport
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Domain.Reports;

    [Serializable]
    public class XmlReleaseNote : XtraReportPrintingBase
    {
        [NonSerialized]
        private XmlReleaseNoteTags m_Tags;
        /// <summary>
        /// Running total of pieces across the distinct warehouse locations.
        /// SetLocationAndPiecesTags adds to it and SetBodyReleaseDetailTags prints it; nothing in
        /// this class resets it.
        /// </summary>
        [NonSerialized]
        private int m_PiecesToRelease;

        /// <summary>
        /// Local time captured once per PopulateTags call, so the report date and time on one note
        /// always agree.
        /// </summary>
        protected DateTime ReportDateTime { get; private set; }

        /// <summary>
        /// Null until BuildReport has run PopulateTags.
        /// </summary>
        internal XmlReleaseNoteTags Tags
        {
            get { return m_Tags; }
        }

        protected ReleaseNoteReportData ReleaseNoteReportData { get; private set; }

        public override string LinkUri { get; set; }

        public override void GenerateReport() { }

        public void BuildReport()
        {
            // Order matters: the tags read ReleaseNoteReportData, which exists only after
            // GetReportDataSource succeeds.
            this.GetReportDataSource();
            this.PopulateTags();
            this.UpdateReportDataObject();
        }

        protected override void GetReportDataSource()
        {
            string xmldata = ReferenceData.ReportDataSource as string;
            // A missing, empty or non-string data source throws before any tags are built.
            if (string.IsNullOrEmpty(xmldata))
            {
                throw new NullReferenceException("Report Data Source is not a string");
            }

            ReleaseNoteReportData = Utilities.DeserializeFromXml<ReleaseNoteReportData>(xmldata);
        }

        private void PopulateTags()
        {
            // Captured before SetHeaderTags, which formats it into ReportTime and ReportDate.
            this.ReportDateTime = DateTime.Now;
            // A new tags object per call keeps the comment, marks and location lists from carrying
            // over.
            m_Tags = new XmlReleaseNoteTags();

            this.SetHeaderTags();
            this.SetBodyTags();
            LinkUri = @"\ertsInventory\releaseNote";
            // new Guid throws if ErtsInventoryId is null or not in a GUID format, and by then all
            // tags are already filled.
            Key = new Guid(this.ReleaseNoteReportData.ErtsInventoryId);
        }

        private void UpdateReportDataObject()
        {
        }

        private void SetHeaderTags()
        { 
            this.SetHeaderKeyInformationTags();
            this.SetHeaderConsignmentDetailTags();

            m_Tags.Origin = this.ReleaseNoteReportData.Origin;
            m_Tags.Destination = this.ReleaseNoteReportData.Destination;
            // Status CB adds a two-line inter-shed removal warning. Shed code and location are
            // joined with no separator, so code "A1" and location "B" print "Shed A1B".
            if (ReleaseNoteReportData.InventoryStatusCode == "CB")
            {
                m_Tags.IsrWarningLabel1 = "These goods are the subject of an Inter-Shed";
                m_Tags.IsrWarningLabel2 = string.Format(
                    CultureInfo.InvariantCulture,
                    "Removal and must only be released to Shed {0}{1}",
                    this.ReleaseNoteReportData.IntershedRemovalShedCode,
                    this.ReleaseNoteReportData.IntershedRemovalShedLocation);
            }
        }

        private void SetHeaderKeyInformationTags()
        {
            m_Tags.RefNo = this.ReleaseNoteReportData.ReferenceNumber;
            // HHmm gives 24-hour time without a separator, so 9:05 pm becomes "2105". The
            // invariant culture keeps the dd MMM yyyy month as an English three-letter
            // abbreviation.
            m_Tags.ReportTime = this.ReportDateTime.ToString(XmlReleaseNoteConstants.ReleaseNoteTimeFormat, CultureInfo.InvariantCulture);
            m_Tags.ReportDate = this.ReportDateTime.ToString(XmlReleaseNoteConstants.ReleaseNoteDayMonthYearFormat, CultureInfo.InvariantCulture);
            this.SetReportTitleTag();

            // The reprint and part release labels stay null unless their flags are set.
            if (this.ReleaseNoteReportData.HasBeenPrinted)
            {
                m_Tags.ReprintLabel = XmlReleaseNoteConstants.Reprint;
            }
            if (this.ReleaseNoteReportData.IsPartRelease)
            {
                m_Tags.PartReleaseLabel = this.GetPartReleaseLabel();
            }
        }

        private void SetHeaderConsignmentDetailTags()
        {
            m_Tags.ShedLoc = this.ReleaseNoteReportData.ShedLocation;
            m_Tags.ShedId = this.ReleaseNoteReportData.ShedId;
            m_Tags.Prefix = this.ReleaseNoteReportData.Prefix;
            m_Tags.Master = this.ReleaseNoteReportData.Master;
            // A Split also sets HouseDelim, so both separators appear even when House is empty.
            if (!string.IsNullOrEmpty(this.ReleaseNoteReportData.House))
            {
                m_Tags.HouseDelim = "-";
                m_Tags.House = this.ReleaseNoteReportData.House;
            }
            if (!string.IsNullOrEmpty(this.ReleaseNoteReportData.Split))
            {
                m_Tags.HouseDelim = "-";
                m_Tags.SplitDelim = "-";
                m_Tags.Split = this.ReleaseNoteReportData.Split;
            }
        }

        private void SetReportTitleTag()
        {
            // Statuses CB, CW and CT print as a removal authority; any other status, including
            // null, prints as a release note.
            if (ReleaseNoteReportData.InventoryStatusCode == "CB" ||
                ReleaseNoteReportData.InventoryStatusCode == "CW" ||
                ReleaseNoteReportData.InventoryStatusCode == "CT")
            {
                m_Tags.ReportTitle = XmlReleaseNoteConstants.RemovalAuthorityTitle;
            }
            else
            {
                m_Tags.ReportTitle = XmlReleaseNoteConstants.ReleaseNoteTitle;
            }
        }

        private string GetPartReleaseLabel()
        {
            // Unprinted notes judge completion from the pieces being released now, while reprints
            // judge it from stored counts.
            if (this.ReleaseNoteReportData.HasBeenPrinted == false)
            {
                return this.GetUnprintedPartReleaseLabelText();
            }

            return this.GetPrintedPartReleaseLabelText();
        }

        private string GetPrintedPartReleaseLabelText()
        {
            // For example, two notes with 10 received of 10 expected gives LAST PART RELEASE. A
            // null PiecesReceived never equals PiecesExpected, so it gives PART RELEASE.
            if (this.ReleaseNoteReportData.NumberOfReleaseNotes > 1
                && this.ReleaseNoteReportData.PiecesReceived == this.ReleaseNoteReportData.PiecesExpected)
            {
                return XmlReleaseNoteConstants.LastPartRelease;
            }

            return XmlReleaseNoteConstants.PartRelease;
        }

        private string GetUnprintedPartReleaseLabelText()
        {
            // A null PiecesReleasing counts as 0.
            var numberOfNotesExecuted = this.ReleaseNoteReportData.PiecesReleasing.HasValue
                            ? this.ReleaseNoteReportData.PiecesReleasing.Value
                            : 0;
            // Sum of the InventoryReleases values; an empty list sums to 0.
            var totalDelivered =
                this.ReleaseNoteReportData.InventoryReleases.Select(piecesDeliveredToDate => piecesDeliveredToDate).Sum();

            // For example, 10 expected, releases of 4 and 6 summing to 10, and 6 releasing now
            // gives LAST PART RELEASE. Releasing all 10 at once fails the less-than test and gives
            // PART RELEASE.
            if (this.ReleaseNoteReportData.PiecesExpected == totalDelivered 
                && numberOfNotesExecuted < this.ReleaseNoteReportData.PiecesExpected)
            {
                return XmlReleaseNoteConstants.LastPartRelease;
            }

            return XmlReleaseNoteConstants.PartRelease;
        }

        private void SetBodyTags()
        {
            // SetLocationAndPiecesTags must run before SetBodyReleaseDetailTags, which prints the
            // pieces total it accumulates.
            this.SetBodyKeyInformationTags();
            this.SetLocationAndPiecesTags();
            this.SetBodyReleaseDetailTags();
            this.SetReleaseNoteComments();
            this.SetPackagesAndMarks();
        }

        private void SetReleaseNoteComments()
        {
            // Null or whitespace-only remarks add one " " line, so the list is never empty.
            // Otherwise the prefixed text is split by Utilities.SplitMessageText with 82 as its
            // second argument, and each returned piece becomes a line.
            if (this.ReleaseNoteReportData.Comments == null || string.IsNullOrEmpty(this.ReleaseNoteReportData.Comments.Trim()))
            {
                m_Tags.AddReleaseNoteCommentLine(" ");
            }
            else
            {
                foreach (var split in Utilities.SplitMessageText("Remarks: " + this.ReleaseNoteReportData.Comments, 82))
                {
                    m_Tags.AddReleaseNoteCommentLine(split);
                }
            }
        }

        private void SetPackagesAndMarks()
        {
            // Same rule as SetReleaseNoteComments, with a "Packages and Marks: " prefix and its
            // own list.
            if (this.ReleaseNoteReportData.PackageAndMarks == null || string.IsNullOrEmpty(this.ReleaseNoteReportData.PackageAndMarks.Trim()))
            {
                m_Tags.AddPackagesAndMarksCommentLine(" ");
            }
            else
            {
                foreach (var split in Utilities.SplitMessageText("Packages and Marks: " + this.ReleaseNoteReportData.PackageAndMarks, 82))
                {
                    m_Tags.AddPackagesAndMarksCommentLine(split);
                }
            }
        }

        private void SetBodyKeyInformationTags()
        {
            m_Tags.AgentCode = this.ReleaseNoteReportData.AgentCode;
            m_Tags.AgentName = this.ReleaseNoteReportData.AgentName;
            // Npx is always set; Npr and Gwt become empty strings when their values are null.
            m_Tags.Npx = this.ReleaseNoteReportData.PiecesExpected.ToString(CultureInfo.InvariantCulture);
            m_Tags.Npr = this.ReleaseNoteReportData.PiecesReceived.HasValue ? this.ReleaseNoteReportData.PiecesReceived.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            m_Tags.Gwt = this.ReleaseNoteReportData.GrossWeight.HasValue ? this.ReleaseNoteReportData.GrossWeight.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            m_Tags.Description = this.ReleaseNoteReportData.GoodsDescription;
            m_Tags.CustomsAction = this.ReleaseNoteReportData.CustomsAction;
            // Without StatusDateTime, StatusTime and StatusDate stay null.
            if (this.ReleaseNoteReportData.StatusDateTime.HasValue)
            {
                m_Tags.StatusTime = this.ReleaseNoteReportData.StatusDateTime.Value.ToString(XmlReleaseNoteConstants.ReleaseNoteTimeFormat, CultureInfo.InvariantCulture);
                m_Tags.StatusDate = this.ReleaseNoteReportData.StatusDateTime.Value.ToString(XmlReleaseNoteConstants.ReleaseNoteDayMonthYearFormat, CultureInfo.InvariantCulture);
            }
        }

        private void SetBodyReleaseDetailTags()
        {
            // Only PART RELEASE or RELEASE is chosen here; the LAST PART RELEASE choice applies
            // only to the header label.
            m_Tags.RelTypeLabel = this.ReleaseNoteReportData.IsPartRelease ? XmlReleaseNoteConstants.PartRelease : XmlReleaseNoteConstants.Release;
            m_Tags.PiecesToRelease = m_PiecesToRelease.ToString(CultureInfo.InvariantCulture);
            m_Tags.Reference = this.ReleaseNoteReportData.Reference;
            // The import reference label appears only with a non-empty ImportRef.
            if (!string.IsNullOrEmpty(this.ReleaseNoteReportData.ImportRef))
            {
                m_Tags.ImportRefLabel = "SAD Box 07 Ref:";
                m_Tags.ImportRef = this.ReleaseNoteReportData.ImportRef;
            }
            if (this.ReleaseNoteReportData.Status1DateTime.HasValue)
            {
                m_Tags.Status1Time = this.ReleaseNoteReportData.Status1DateTime.Value.ToString(XmlReleaseNoteConstants.ReleaseNoteTimeFormat, CultureInfo.InvariantCulture);
                m_Tags.Status1Date = this.ReleaseNoteReportData.Status1DateTime.Value.ToString(XmlReleaseNoteConstants.ReleaseNoteDayMonthYearFormat, CultureInfo.InvariantCulture);
            }
        }

        private void SetLocationAndPiecesTags()
        {
            // Distinct uses the element type's default equality, so entries it treats as equal add
            // their pieces only once. For example, distinct locations of 3 and 5 pieces give a
            // PiecesToRelease of 8.
            var distinctLocationsList = this.ReleaseNoteReportData.WarehouseLocations.Select(ertsInventoryRelease => ertsInventoryRelease).Distinct().ToList();
            foreach (var location in distinctLocationsList)
            {
                var xml = new Dictionary<string, object>();
                xml[XmlReleaseNoteConstants.LocationTag] = location.Location;
                var pieces = location.Pieces;
                m_PiecesToRelease += pieces;
                xml[XmlReleaseNoteConstants.PcsTag] = pieces.ToString(CultureInfo.InvariantCulture);
                m_Tags.AddLocationAndPieces(location.Location, pieces, location.WarehouseLocationReference);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Drops the deserialized data before the base class disposes; tags built earlier keep
            // their values.
            ReleaseNoteReportData = null;
            base.Dispose(disposing);
        }
    }
}
