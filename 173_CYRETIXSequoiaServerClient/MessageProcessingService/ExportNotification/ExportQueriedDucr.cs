/*
 * Data returned for a queried Ducr: its references, route and status, and a package count.
 */
namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification
{
    public class ExportQueriedDucr
    {
        public string Ucr { get; set; }
        
        public string ParentMucr { get; set; }
        
        public string DeclarationId { get; set; }
        
        public string RouteOfEntry { get; set; }
        
        public string StatusOfEntry { get; set; }

        /// <summary>
        /// Nullable, so an absent count stays null instead of reading as zero.
        /// </summary>
        public int? TotalPackages { get; set; }
    }
}
