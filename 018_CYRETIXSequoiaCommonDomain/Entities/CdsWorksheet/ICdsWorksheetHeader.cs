/*
 * Declares a worksheet header. It holds a type, reference and status, customer and supplier
 * lookups, invoice, order and shipment references, delivery terms, warehouse details, mass totals
 * with apportionment switches, lifecycle flags, audit fields and the list of its rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet
{
    public interface ICdsWorksheetHeader: ISequoiaEntity, IUniqueIdentifier
    {
        string WorksheetType { get; set; }

        string WorksheetReference { get; set; }

        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup Customer { get; set; }

        string InvoiceNumber { get; set; }

        string PurchaseOrderNumber { get; set; }

        DateTime? ShipmentDate { get; set; }

        string ShipmentMaster { get; set; }

        string ShipmentHouse { get; set; }

        string TransportIdentity { get; set; }

        string DeliveryTerms { get; set; }

        string DeliveryTermsLocode { get; set; }

        string DeliveryTermsLocation { get; set; }

        string Warehouse { get; set; }

        string WarehouseSiteShortCode { get; set; }

        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup Supplier { get; set; }

        bool IgnoreProductCatalogue { get; set; }

        decimal? NetMass { get; set; }

        bool IsDeleted { get; set; }

        DateTime? Finalised { get; set; }

        string WorksheetStatus { get; set; }

        /// <summary>
        /// Net and gross mass each have their own apportion-by-value switch.
        /// </summary>
        bool ApportionNetMassByValue { get; set; }

        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        /// <summary>
        /// ModifiedBy and ModifiedOn are non-nullable here, unlike on ICdsOfflineImportDeclaration,
        /// so an unmodified header holds default values rather than null.
        /// </summary>
        Guid ModifiedBy { get; set; }

        DateTime ModifiedOn { get; set; }

        bool IsUsed { get; set; }

        decimal? GrossMass { get; set; }

        bool ApportionGrossMassByValue { get; set; }

        /// <summary>
        /// Each row points back through its WorksheetHeader identifier, so this list and those
        /// back-references describe the same link from both sides.
        /// </summary>
        IList<ICdsWorksheetRow> WorksheetRows { get; set; }
    }
}
