/*
 * Data returned for a queried Mucr: references, route and status, and whether it is shut.
 */
namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification
{
    public class ExportQueriedMucr
    {
        public string Ucr { get; set; }
        
        public string ParentMucr { get; set; }
        
        public string RouteOfEntry { get; set; }
        
        public string StatusOfEntry { get; set; }

        public bool Shut { get; set; }
    }
}
