// Written for the build: the event that 095's Quanebex service returns when an inventory's status 1 is set,
// and that 168's QuanebexInventoryStatus1SetEventMapper reads.
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    [XmlRoot("quanebexInventoryStatus1SetEvent")]
    public class QuanebexInventoryStatus1SetEvent
    {
        public string ArrivalPort { get; set; }
        public string HouseAirwayBillNumber { get; set; }
        public string MasterAirwayBillNumber { get; set; }
        public string MasterAirwayBillPrefix { get; set; }
        public string NominatedAgent { get; set; }
        public string Shed { get; set; }
        public string SplitReferenceNumber { get; set; }
        public DateTime? Status1DateTime { get; set; }
        public int? PiecesExpected { get; set; }
        public string ExternalReference { get; set; }
    }
}
