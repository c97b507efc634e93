/*
 * Holds one worksheet that can be offered for selection: its identity, type, reference and status,
 * the customer it belongs to, invoice, order and shipment references, trade terms, audit stamps
 * and three selection flags. It is a plain property bag with no logic, so every value is whatever
 * the code that fills it assigns, and it implements IWorksheetCustomer.
 */
#region Using Directives

using System;

using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;

#endregion

namespace CYRETIX.Sequoia.Client.Worksheet.DataModel
{
    public class AvailableWorksheetRow : IWorksheetCustomer
    {
        #region Public Properties

        public Guid WorksheetHeaderID { get; set; }

        public string WorksheetType { get; set; }

        public string WorksheetReference { get; set; }

        /// <summary>
        /// Status is kept as a raw integer, not an enum, so its values are not checked here.
        /// </summary>
        public int WorksheetStatus { get; set; }

        public string CustomerShortCode { get; set; }

        public string CustomerName { get; set; }

        public string InvoiceNumber { get; set; }

        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// Nullable, so a worksheet with no shipment date holds null rather than a default date.
        /// </summary>
        public DateTime? ShipmentDate { get; set; }

        public string ShipmentMaster { get; set; }

        public string ShipmentHouse { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Null means no finalisation time is recorded; otherwise it holds that time.
        /// </summary>
        public DateTime? Finalised { get; set; }

        public string TransportIdentifier { get; set; }

        public string IncoTerm { get; set; }

        public string IncoTermLocation { get; set; }

        public string CreatedBy { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Used, Selected and AutoFinalise are independent flags that are not set here, so each
        /// starts false until a caller assigns it.
        /// </summary>
        public bool Used { get; set; }

        public bool Selected { get; set; }

        public bool AutoFinalise { get; set; }

        #endregion
    }
}
