/*
 * Declares the same members as the IReleaseNoteTags contract in the ReleaseNoteReport namespace.
 * Its collections, however, hold the Xml-prefixed piece and comment types, so one interface cannot
 * stand in for the other. Text enters the comment collections only through the two Add methods.
 */
using System.Collections.ObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.XmlReleaseNoteReport
{
    public interface IReleaseNoteTags
    {
        string RefNo { get; set; }

        string ReportTime { get; set; }

        string ReportDate { get; set; }

        string ReportTitle { get; set; }

        string PartReleaseLabel { get; set; }

        string ReprintLabel { get; set; }

        string ShedLoc { get; set; }

        string ShedId { get; set; }

        string Prefix { get; set; }

        string Master { get; set; }

        string HouseDelim { get; set; }

        string House { get; set; }

        string SplitDelim { get; set; }

        string Split { get; set; }

        string IsrWarningLabel1 { get; set; }

        string IsrWarningLabel2 { get; set; }

        string Origin { get; set; }

        string Destination { get; set; }

        string AgentCode { get; set; }

        string AgentName { get; set; }

        string Npx { get; set; }

        string Npr { get; set; }

        string Gwt { get; set; }

        string Description { get; set; }

        string CustomsAction { get; set; }

        string StatusTime { get; set; }

        string StatusDate { get; set; }

        string RelTypeLabel { get; set; }

        string PiecesToRelease { get; set; }

        string Reference { get; set; }

        string ImportRefLabel { get; set; }

        string ImportRef { get; set; }

        string Status1Time { get; set; }

        string Status1Date { get; set; }

        /// <summary>
        /// Pieces is get-only and has no add method here, so its contents come only from the
        /// implementation.
        /// </summary>
        ReadOnlyCollection<XmlReleaseNoteLocationAndPieces> Pieces { get; }

        /// <summary>
        /// Comments and Marks both hold XmlReleaseNoteComment items and are exposed as read-only
        /// collections.
        /// </summary>
        ReadOnlyCollection<XmlReleaseNoteComment> Comments { get; }

        ReadOnlyCollection<XmlReleaseNoteComment> Marks { get; }

        /// <summary>
        /// Each call passes one line of text; the contract leaves it to the implementation where
        /// that line is stored.
        /// </summary>
        void AddReleaseNoteCommentLine(string text);

        void AddPackagesAndMarksCommentLine(string text);
    }
}
