/*
 * Holds process-wide archiving progress in static properties that any code in the assembly can
 * read or set, plus a fixed identifier string.
 */
namespace CYRETIX.Archiving.ClientNotification
{
    internal static class ArchivingProgressStatusObject
    {
        public static string Identifier
        {
            get { return "ArchivingProgressStatusObject"; }
        }

        public static bool IsArchivingInProgress { get; set; }

        /// <summary>
        /// Nothing here ties this to NumberOfRecordsArchived or keeps the archived count within
        /// this total.
        /// </summary>
        public static int TotalRecordsToArchive { get; set; }

        public static int NumberOfRecordsArchived { get; set; }

        public static bool IsArchivingCancelled { get; set; }
    }
}
