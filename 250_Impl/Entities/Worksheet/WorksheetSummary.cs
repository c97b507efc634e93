using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet
{
    public class WorksheetSummary : IWorksheetSummary
    {
        public ISequoiaEntity Parent { get; set; }
        public Guid Id { get; set; }

        public Guid WorksheetHeaderId { get; set; }
        public bool Used { get; set; }
        /// <summary>
        /// Gets or sets the type of the worksheet.
        /// </summary>
        /// <value>The type of the worksheet.</value>
        public string WorksheetType { get; set; }
        /// <summary>
        /// Gets or sets the worksheet reference.
        /// </summary>
        /// <value>The worksheet reference.</value>
        public string WorksheetReference { get; set; }
        /// <summary>
        /// Gets or sets the Customer reference
        /// </summary>
        /// <value>The customer short code.</value>
        public string CustomerShortCode { get; set; }
        /// <summary>
        /// Gets or sets the Customer Name
        /// </summary>
        /// <value>The customer name.</value>
        public string CustomerName { get; set; }
        /// <summary>
        /// Gets or sets the invoice number.
        /// </summary>
        /// <value>The invoice number.</value>
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Gets or sets the purchase order number.
        /// </summary>
        /// <value>The purchase order number.</value>
        public string PurchaseOrderNumber { get; set; }
        public DateTime? ShipmentDate { get; set; }
        /// <summary>
        /// Gets or sets the shipment master.
        /// </summary>
        /// <value>The shipment master.</value>
        public string ShipmentMaster { get; set; }
        /// <summary>
        /// Gets or sets the shipment house.
        /// </summary>
        /// <value>The shipment house.</value>
        public string ShipmentHouse { get; set; }
        /// <summary>
        /// Gets or sets the transport identifier (such as a flight number, vessel, or shipment identifier).
        /// </summary>
        /// <value>The transport identifier.</value>
        public string TransportIdentifier { get; set; }
        /// <summary>
        /// Gets or sets the inco term.
        /// </summary>
        /// <value>The inco term.</value>
        public string IncoTerm { get; set; }
        /// <summary>
        /// Gets or sets the inco term location.
        /// </summary>
        /// <value>The inco term location.</value>
        public string IncoTermLocation { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>The created by.</value>
        public string CreatedBy { get; set; }
        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        /// <value>The modified by.</value>
        public string ModifiedBy { get; set; }
        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>The modified on.</value>
        public DateTime ModifiedOn { get; set; }
    }
}
