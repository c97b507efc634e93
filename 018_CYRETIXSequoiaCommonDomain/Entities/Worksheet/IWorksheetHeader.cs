/*
 * The header of an uploaded worksheet: customer and reference details, shipment and incoterm data,
 * audit fields, processing switches and the list of its rows.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Worksheet
{
    /// <summary>
    /// Worksheet Header entity for ?SSP File Uploads
    /// </summary>
    public interface IWorksheetHeader : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// A Guid id of its own, separate from the shared identifier interface. The link fields on
        /// transitional data reuse this name.
        /// </summary>
        Guid WorksheetHeaderId { get; set; }

        string CustomerShortCode { get; set; }

        string CustomerName { get; set; }

        string WorksheetType { get; set; }

        string WorksheetReference { get; set; }

        int WorksheetStatus { get; set; }

        string InvoiceNumber { get; set; }

        string PurchaseOrderNumber { get; set; }

        DateTime? ShipmentDate { get; set; }

        string ShipmentMaster { get; set; }

        string ShipmentHouse { get; set; }

        /// <summary>
        /// Deletion is a flag and finalisation is a nullable time, so a header can exist with no
        /// finalised time.
        /// </summary>
        bool IsDeleted { get; set; }

        DateTime? Finalised { get; set; }

        string TransportIdentifier { get; set; }

        string SourceDataLocation { get; set; }

        string IncoTerm { get; set; }

        string IncoTermLocation { get; set; }

        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Guid ModifiedBy { get; set; }

        DateTime ModifiedOn { get; set; }

        /// <summary>
        /// An integer row version beside the audit fields, and the interface does not say how it is
        /// compared or incremented.
        /// </summary>
        int RowVersion { get; set; }

        /// <summary>
        /// A settable list, so callers can replace the whole row set.
        /// </summary>
        IList<IWorksheetRow> WorksheetRows { get; set; }

        string WarehouseIdentity { get; set; }

        string WarehouseSite { get; set; }

        string SupplierShortCode { get; set; }

        bool IgnoreProductCatalogue { get; set; }

        /// <summary>
        /// Plain bools, so each switch is either on or off, and NetMass below is nullable.
        /// </summary>
        bool AutoPopulateDeclarationTaxlines { get; set; }

        bool ApportionNetMassByValue { get; set; }

        decimal? NetMass { get; set; }
    }
}
