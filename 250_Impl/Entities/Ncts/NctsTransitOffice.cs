/*
 * Holds a customs office string, an optional arrival time and an integer Order. Nothing here sorts
 * by Order or checks it for duplicates.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts
{
    public class NctsTransitOffice : INctsTransitOffice
    {
        public System.Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string DestinationCustomsOffice { get; set; }
        public System.DateTime? ArrivalTime { get; set; }
        public int Order { get; set; }
    }
}
