/*
 * Defines two fixed handler URI strings for email reports, differing only in their last segment.
 */
namespace CYRETIX.Sequoia.DocumentStoreService
{
    public static class Constants
    {
        public const string EmailReportHandlerForChiefUri = @"handler://emailReport//chief";
        public const string EmailReportHandlerForCdsUri = @"handler://emailReport//cds";
    }
}
