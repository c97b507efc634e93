/*
 * Declares the shape of one StockDetailsIncomplete list row: stock header id and number,
 * authorisation, site, depositor, order, invoice and customer references, duty and completeness
 * flags, warehouse entry time and audit fields.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's StockDetailsIncomplete list, as the list service returns it.
    /// </summary>
    public interface IStockDetailsIncompleteListItem : IRecordIdentifier
    {
        Guid StockHeaderId { get; set; }

        string StockNumber { get; set; }

        string Authorisation { get; set; }

        string Site { get; set; }

        string Depositor { get; set; }

        string PurchaseOrder { get; set; }

        string InvoiceNumber { get; set; }

        string CustomerReference { get; set; }

        /// <summary>
        /// IsDutyPaid and StockDetailsComplete are plain bools, so each row carries a definite true
        /// or false with no unknown state.
        /// </summary>
        bool IsDutyPaid { get; set; }

        bool StockDetailsComplete { get; set; }

        /// <summary>
        /// IntoWarehouse and both audit times are non-nullable, so each row always has them,
        /// DateTime.MinValue when unset.
        /// </summary>
        DateTime IntoWarehouse { get; set; }

        DateTime CreatedOn { get; set; }

        string CreatedBy { get; set; }

        DateTime ModifiedOn { get; set; }

        string ModifiedBy { get; set; }
    }
}
