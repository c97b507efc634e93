// Written for the build: the messages class that the service's [TrapFault(typeof(TransportationMessages))] operations
// name and that no file held; TrapFault gives the caller the message named after the failed operation.
namespace CYRETIX.Sequoia.TransportationService
{
    /// <summary>The reasons the transportation service gives its callers when an operation fails unexpectedly.</summary>
    public static class TransportationMessages
    {
        public static string DeallocateAirWaybillFromStock { get { return "The air waybill could not be deallocated from stock."; } }
        public static string GetAirWaybillTextList { get { return "The air waybill texts could not be read."; } }
        public static string GetAirWaybillText { get { return "The air waybill text could not be read."; } }
        public static string SaveAirWaybillText { get { return "The air waybill text could not be saved."; } }
        public static string DeleteAirWaybillText { get { return "The air waybill text could not be deleted."; } }
        public static string GetCollectionDeliveryNotes { get { return "The collection and delivery notes could not be read."; } }
        public static string PrintCollectionNote { get { return "The collection note could not be printed."; } }
        public static string GenerateCollectionNote { get { return "The collection note could not be generated."; } }
    }
}
