/*
 * Holds the fixed labels, titles and date and time formats used to build release note tags. The
 * formats are applied with the invariant culture, so "HHmm" gives a 24-hour time such as "0930",
 * and "dd MMM yyyy" gives a two-digit day, an English month abbreviation and a four-digit year.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.ReleaseNoteReport
{
    // ReSharper disable once InconsistentNaming
    internal class ReleaseNoteConstants
    {
        internal const string ReleaseNoteDayMonthYearFormat = "dd MMM yyyy";
        internal const string ReleaseNoteTimeFormat = "HHmm";
        internal const string LocationTag = "Location";
        internal const string PcsTag = "Pcs";
        internal const string Release = "RELEASE";
        internal const string PartRelease = "PART RELEASE";
        /// <summary>
        /// The header uses this label only for the final part release; see the part-release label
        /// logic in ReleaseNote.
        /// </summary>
        internal const string LastPartRelease = "LAST PART RELEASE";
        internal const string Reprint = "REPRINT";

        internal const string ReleaseNoteTitle = "RELEASE NOTE";
        internal const string RemovalAuthorityTitle = "REMOVAL AUTHORITY";

        internal const string LinkUri = "\\ertsInventory\\releaseNote";
    }
}
