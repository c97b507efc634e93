/*
 * Gathers every printable value of one release note. String fields are set directly by
 * XmlReleaseNote, and there are three ordered lists of location rows, remark lines and
 * packages-and-marks lines. The lists grow through the Add methods, which append in call order,
 * and are exposed as read-only wrappers. XmlReleaseNote creates one instance per PopulateTags call
 * and fills it header first, then body.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.XmlReleaseNoteReport
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    class XmlReleaseNoteTags
    {
        /// <summary>
        /// Lists start empty, so an instance with no added rows exposes empty collections rather
        /// than null.
        /// </summary>
        IList<XmlReleaseNoteLocationAndPieces> m_Pieces = new List<XmlReleaseNoteLocationAndPieces>();
        IList<XmlReleaseNoteComment> m_Comments = new List<XmlReleaseNoteComment>();
        IList<XmlReleaseNoteComment> m_Marks = new List<XmlReleaseNoteComment>();

        public string RefNo { get; set; }
        public string ReportTime { get; set; }
        public string ReportDate { get; set; }
        public string ReportTitle { get; set; }
        public string PartReleaseLabel { get; set; }
        public string ReprintLabel { get; set; }

        public string ShedLoc { get; set; }
        public string ShedId { get; set; }
        public string Prefix { get; set; }
        public string Master { get; set; }
        public string HouseDelim { get; set; }
        public string House { get; set; }
        public string SplitDelim { get; set; }
        public string Split { get; set; }

        public string Origin { get; set; }
        public string Destination { get; set; }

        public string IsrWarningLabel1 { get; set; }
        public string IsrWarningLabel2 { get; set; }

        public string AgentCode { get; set; }
        public string AgentName { get; set; }
        public string Npx { get; set; }
        public string Npr { get; set; }
        public string Gwt { get; set; }
        public string Description { get; set; }
        public string CustomsAction { get; set; }

        public string StatusTime { get; set; }
        public string StatusDate { get; set; }

        public string RelTypeLabel { get; set; }
        public string PiecesToRelease { get; set; }
        public string Reference { get; set; }

        public string ImportRefLabel { get; set; }
        public string ImportRef { get; set; }

        public string Status1Time { get; set; }
        public string Status1Date { get; set; }

        public ReadOnlyCollection<XmlReleaseNoteLocationAndPieces> Pieces
        {
            // Each get wraps the current list in a new read-only view.
            get { return new ReadOnlyCollection<XmlReleaseNoteLocationAndPieces>(m_Pieces); }
            // The setter stores the given read-only collection as the backing list, so any later
            // Add call on this list throws NotSupportedException.
            set { m_Pieces = value; }
        }

        public ReadOnlyCollection<XmlReleaseNoteComment> Comments
        {
            get { return new ReadOnlyCollection<XmlReleaseNoteComment>(m_Comments); }
            set { m_Comments = value; }
        }

        public ReadOnlyCollection<XmlReleaseNoteComment> Marks
        {
            get { return new ReadOnlyCollection<XmlReleaseNoteComment>(m_Marks); }
            set { m_Marks = value; }
        }

        /// <summary>
        /// Each call appends one remark line; SetReleaseNoteComments adds at least one.
        /// </summary>
        public void AddReleaseNoteCommentLine(string text)
        {
            m_Comments.Add(new XmlReleaseNoteComment(text));
        }

        public void AddPackagesAndMarksCommentLine(string text)
        {
            m_Marks.Add(new XmlReleaseNoteComment(text));
        }

        /// <summary>
        /// Rows keep insertion order, and duplicate locations are not merged here.
        /// </summary>
        public void AddLocationAndPieces(string location, int pieces, string warehouseLocationReference)
        {
            m_Pieces.Add(new XmlReleaseNoteLocationAndPieces(location, pieces, warehouseLocationReference));
        }
    }
}
