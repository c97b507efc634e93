/*
 * Represents the header of a worksheet. It holds the customer and supplier, shipment and invoice
 * references, delivery terms, warehouse, masses, status and audit fields, plus the rows that
 * belong to the header. The constructor creates an empty row list, so a new header can take rows
 * at once. Nothing here links the rows back to the header or checks the header's totals against
 * them.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using System.Collections.Generic;

using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CdsWorksheet {

    public class CdsWorksheetHeader : ICdsWorksheetHeader {

        public CdsWorksheetHeader() {
            WorksheetRows = new List<ICdsWorksheetRow>();
        }

        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string WorksheetType { get; set; }
        public string WorksheetReference { get; set; }
        public IAccountLookup Customer { get; set; }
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
        public IAccountLookup Supplier { get; set; }
        public bool IgnoreProductCatalogue { get; set; }
        /// <summary>
        /// Header net and gross masses are nullable and are not summed from the rows here. The
        /// apportion flags beside them are stored values that this class does not act on.
        /// </summary>
        public decimal? NetMass { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? Finalised { get; set; }
        public string WorksheetStatus { get; set; }
        public bool ApportionNetMassByValue { get; set; }
        /// <summary>
        /// Audit fields are plain settable values; nothing here updates ModifiedBy or ModifiedOn
        /// when another property changes, so callers must set them.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsUsed { get; set; }
        public decimal? GrossMass { get; set; }
        public bool ApportionGrossMassByValue { get; set; }
        /// <summary>
        /// Has a public setter, so a caller can replace the list made in the constructor, including
        /// with null.
        /// </summary>
        public IList<ICdsWorksheetRow> WorksheetRows { get; set; }
    }
}
