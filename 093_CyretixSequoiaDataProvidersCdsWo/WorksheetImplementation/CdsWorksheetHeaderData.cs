/*
 * Holds a worksheet header as plain settable properties: its identity, customer and optional
 * supplier, invoice, shipment, delivery-term and warehouse details, net and gross mass with flags
 * for apportioning each by value, and status and audit fields. WorksheetRows carries the header's
 * rows as ICdsWorksheetRowData items, each of which has its own WorksheetHeaderId.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class CdsWorksheetHeaderData : ICdsWorksheetHeaderData
    {
        public Guid WorksheetHeaderId { get; set; }

        public Guid CustomerId { get; set; }

        public Guid? SupplierId { get; set; }

        public string WorksheetReference { get; set; }

        public string WorksheetType { get; set; }

        public string InvoiceNumber { get; set; }

        public string PurchaseOrderNumber { get; set; }

        public DateTime? ShipmentDate { get; set; }

        public string ShipmentMaster { get; set; }

        public string ShipmentHouse { get; set; }

        public string TransportIdentity { get; set; }

        public string DeliveryTerms { get; set; }

        public string DeliveryTermsLocode { get; set; }

        public string DeliveryTermsLocation { get; set; }

        public string Warehouse { get; set; }

        public string WarehouseSiteShortCode { get; set; }

        public bool IgnoreProductCatalogue { get; set; }

        public decimal? NetMass { get; set; }

        /// <summary>
        /// DeleteWorksheetImpl sets an IsDeleted flag of the same name on the stored header rather
        /// than removing the record.
        /// </summary>
        public bool IsDeleted { get; set; }

        public DateTime? Finalised { get; set; }

        public string SourceDataLocation { get; set; }

        /// <summary>
        /// WorksheetStatus is a plain int here; no enum constrains its values in this class.
        /// </summary>
        public int WorksheetStatus { get; set; }

        public bool ApportionNetMassByValue { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public bool IsUsed { get; set; }

        public decimal? GrossMass { get; set; }

        public bool ApportionGrossMassByValue { get; set; }

        /// <summary>
        /// Left null unless assigned; nothing in this class creates the list.
        /// </summary>
        public IList<ICdsWorksheetRowData> WorksheetRows { get; set; }
    }
}
