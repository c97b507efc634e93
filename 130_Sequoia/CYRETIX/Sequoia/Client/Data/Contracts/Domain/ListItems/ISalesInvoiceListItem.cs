/*
 * Declares the shape of one SalesInvoice list row: invoice or credit note identity and state,
 * invoicee and account, references, shipper and consignee, pieces and weights, shipment references
 * and carrier, amounts, audit and generation fields, the job costing header and the currency.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's SalesInvoice list, as the list service returns it.
    /// </summary>
    public interface ISalesInvoiceListItem : IRecordIdentifier
    {
        Guid SalesInvoiceId { get; set; }

        Guid StatusId { get; set; }

        string State { get; set; }

        string Type { get; set; }

        string ModeOfTransport { get; set; }

        string InvoiceCreditNoteNumber { get; set; }

        string Invoicee { get; set; }

        string AccountCode { get; set; }

        string YourReference { get; set; }

        string Reference { get; set; }

        string Shipper { get; set; }

        string Consignee { get; set; }

        /// <summary>
        /// NumberOfPieces and the two weights are nullable, so a row with no shipment figures can
        /// leave them empty rather than zero.
        /// </summary>
        int? NumberOfPieces { get; set; }

        /// <summary>
        /// Weights are double? while the money members below are decimal, so weights may carry
        /// binary rounding that the amounts do not.
        /// </summary>
        double? GrossWeight { get; set; }

        double? ChargeableWeight { get; set; }

        string Master { get; set; }

        string House { get; set; }

        string SplitReference { get; set; }

        string OceanVesselName { get; set; }

        string AirCarrierCode { get; set; }

        string TransportIdentity { get; set; }

        DateTime? ShipmentDate { get; set; }

        decimal NetAmount { get; set; }

        decimal VatAmount { get; set; }

        decimal InvoiceTotal { get; set; }

        DateTime CreatedOn { get; set; }

        string CreatedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        string ModifiedBy { get; set; }

        string AuthorisedBy { get; set; }

        DateTime? GeneratedOn { get; set; }

        bool IsDeleted { get; set; }

        /// <summary>
        /// JobCostingHeaderId is non-nullable, so every row carries one, Guid.Empty when unset.
        /// </summary>
        Guid JobCostingHeaderId { get; set; }

        /// <summary>
        /// Currency is a free string; nothing here ties NetAmount, VatAmount or InvoiceTotal to it.
        /// </summary>
        string Currency { get; set; }
    }
}
