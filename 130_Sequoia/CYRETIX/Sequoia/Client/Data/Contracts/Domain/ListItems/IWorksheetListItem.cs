/*
 * Declares the shape of one Worksheet list row: header id, type, reference and numeric status,
 * customer, invoice and purchase order numbers, shipment date, master and house, finalisation,
 * transport, source data location, Incoterm and its location, audit fields and a used flag.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's Worksheet list, as the list service returns it.
    /// </summary>
    public interface IWorksheetListItem : IRecordIdentifier
    {
        Guid WorksheetHeaderID { get; set; }

        string WorksheetType { get; set; }

        string WorksheetReference { get; set; }

        /// <summary>
        /// WorksheetStatus is an int, unlike the string or Guid statuses of other list items here;
        /// its values are not named in this interface.
        /// </summary>
        int WorksheetStatus { get; set; }

        string CustomerShortCode { get; set; }

        string CustomerName { get; set; }

        string InvoiceNumber { get; set; }

        string PurchaseOrderNumber { get; set; }

        DateTime? ShipmentDate { get; set; }

        string ShipmentMaster { get; set; }

        string ShipmentHouse { get; set; }

        bool IsDeleted { get; set; }

        DateTime? Finalised { get; set; }

        string TransportIdentifier { get; set; }

        string SourceDataLocation { get; set; }

        string IncoTerm { get; set; }

        string IncoTermLocation { get; set; }

        string CreatedBy { get; set; }

        string ModifiedBy { get; set; }

        DateTime CreatedOn { get; set; }

        DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Used is a plain bool, so every row states it as true or false.
        /// </summary>
        bool Used { get; set; }
    }
}
