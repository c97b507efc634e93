/*
 * Holds a worksheet's header as plain settable properties behind IWorksheetHeader, with no logic
 * or checks, so any value, null strings included, is kept as given; being serializable, all of it
 * travels with the instance.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet
{
    [Serializable]
    public partial class WorksheetHeader : IWorksheetHeader
    {
        public Guid Id { get; set; }
        public Guid WorksheetHeaderId { get; set; }
        public string CustomerShortCode { get; set; }
        public string CustomerName { get; set; }
        public string WorksheetType { get; set; }
        public string WorksheetReference { get; set; }
        /// <summary>
        /// A raw integer; nothing here limits its range.
        /// </summary>
        public int WorksheetStatus { get; set; }
        public string InvoiceNumber { get; set; }
        public string PurchaseOrderNumber { get; set; }
        /// <summary>
        /// Null means no shipment date is set.
        /// </summary>
        public DateTime? ShipmentDate { get; set; }
        public string ShipmentMaster { get; set; }
        public string ShipmentHouse { get; set; }
        /// <summary>
        /// Only a flag; setting it removes nothing here.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Null until a finalised time is assigned.
        /// </summary>
        public DateTime? Finalised { get; set; }
        public string TransportIdentifier { get; set; }
        public string SourceDataLocation { get; set; }
    }
}
