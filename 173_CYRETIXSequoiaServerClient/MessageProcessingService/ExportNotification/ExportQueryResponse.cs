/*
 * Result of an export query. It holds the queried Ducr or Mucr, its parent Mucr and arrays of
 * child Mucrs and Ducrs.
 */
namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification
{
    public class ExportQueryResponse
    {
        public ExportQueriedDucr QueriedDucr { get; set; }

        public ExportQueriedMucr QueriedMucr { get; set; }

        public ExportQueriedMucr ParentMucr { get; set; }

        public ExportQueriedMucr[] ChildMucrList { get; set; }

        public ExportQueriedDucr[] ChildDucrList { get; set; }
    }
}
