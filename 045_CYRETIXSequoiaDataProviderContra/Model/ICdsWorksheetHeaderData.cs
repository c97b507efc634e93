#region

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Definition of worksheet header data.
    /// </summary>
    public interface ICdsWorksheetHeaderData
    {
        /// <summary>
        ///     The worksheet header identifier.
        /// </summary>
        Guid WorksheetHeaderId { get; set; }

        /// <summary>
        ///     The customer identifier.
        /// </summary>
        Guid CustomerId { get; set; }

        /// <summary>
        ///     The supplier identifier.
        /// </summary>
        Guid? SupplierId { get; set; }

        /// <summary>
        ///     The reference.
        /// </summary>
        string WorksheetReference { get; set; }

        /// <summary>
        ///     The worksheet type.
        /// </summary>
        string WorksheetType { get; set; }

        /// <summary>
        ///     The invoice number.
        /// </summary>
        string InvoiceNumber { get; set; }

        /// <summary>
        ///     The purchase order number.
        /// </summary>
        string PurchaseOrderNumber { get; set; }

        /// <summary>
        ///     The shipment date.
        /// </summary>
        DateTime? ShipmentDate { get; set; }

        /// <summary>
        ///     The shipment master.
        /// </summary>
        string ShipmentMaster { get; set; }

        /// <summary>
        ///     The shipment house.
        /// </summary>
        string ShipmentHouse { get; set; }

        /// <summary>
        ///     The transport identity.
        /// </summary>
        string TransportIdentity { get; set; }

        /// <summary>
        ///     The delivery terms.
        /// </summary>
        string DeliveryTerms { get; set; }

        /// <summary>
        ///     The delivery terms locode.
        /// </summary>
        string DeliveryTermsLocode { get; set; }

        /// <summary>
        ///     The delivery terms location.
        /// </summary>
        string DeliveryTermsLocation { get; set; }

        /// <summary>
        ///     The warehouse.
        /// </summary>
        string Warehouse { get; set; }

        /// <summary>
        ///     The warehouse sites short code.
        /// </summary>
        string WarehouseSiteShortCode { get; set; }

        /// <summary>
        ///     The ignore product catalogue flag.
        /// </summary>
        bool IgnoreProductCatalogue { get; set; }

        /// <summary>
        ///     The net mass.
        /// </summary>
        decimal? NetMass { get; set; }

        /// <summary>
        ///     The is deleted flag.
        /// </summary>
        bool IsDeleted { get; set; }

        /// <summary>
        ///     The finalised.
        /// </summary>
        DateTime? Finalised { get; set; }

        /// <summary>
        ///     The worksheet status.
        /// </summary>
        int WorksheetStatus { get; set; }

        /// <summary>
        ///     The apportion net mass by value flag.
        /// </summary>
        bool ApportionNetMassByValue { get; set; }

        /// <summary>
        ///     The created by.
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        ///     The created on.
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        ///     The modified by.
        /// </summary>
        Guid ModifiedBy { get; set; }

        /// <summary>
        ///     The modified on.
        /// </summary>
        DateTime ModifiedOn { get; set; }

        /// <summary>
        ///     The is used.
        /// </summary>
        bool IsUsed { get; set; }

        /// <summary>
        /// The gross mass.
        /// </summary>
        /// <value>A decimal?</value>
        decimal? GrossMass { get; set; }

        /// <summary>
        /// The apportion gross mass by value.
        /// </summary>
        /// <value>A boolean</value>
        bool ApportionGrossMassByValue{ get; set; }

        /// <summary>
        ///     Sequence of worksheet rows.
        /// </summary>
        IList<ICdsWorksheetRowData> WorksheetRows { get; set; }
    }
}
