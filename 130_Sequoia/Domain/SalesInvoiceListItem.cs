/*
 * Holds one sales invoice row for ISalesInvoiceListItem as plain settable properties, keyed
 * through PrimaryKey by SalesInvoiceId. Its ID properties use "Id" casing rather than the "ID"
 * used by most other list items, so property names do not line up one to one.
 */
namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    using System;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    public class SalesInvoiceListItem : ISalesInvoiceListItem
    {
        /// <summary>
        /// Each read returns SalesInvoiceId; there is no setter.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return this.SalesInvoiceId;
            }
        }

        public Guid SalesInvoiceId { get; set; }

        public Guid StatusId { get; set; }

        public string State { get; set; }

        public string Type { get; set; }

        public string ModeOfTransport { get; set; }

        public string InvoiceCreditNoteNumber { get; set; }

        public string Invoicee { get; set; }

        public string AccountCode { get; set; }

        public string YourReference { get; set; }

        public string Reference { get; set; }

        public string Shipper { get; set; }

        public string Consignee { get; set; }

        public int? NumberOfPieces { get; set; }

        /// <summary>
        /// GrossWeight and ChargeableWeight are nullable doubles with nothing relating one to the
        /// other.
        /// </summary>
        public double? GrossWeight { get; set; }

        public double? ChargeableWeight { get; set; }

        public string Master { get; set; }

        public string House { get; set; }

        public string SplitReference { get; set; }

        public string OceanVesselName { get; set; }

        public string AirCarrierCode { get; set; }

        public string TransportIdentity { get; set; }

        public DateTime? ShipmentDate { get; set; }

        /// <summary>
        /// NetAmount, VatAmount and InvoiceTotal are all non-nullable and stored separately;
        /// InvoiceTotal is not computed, so net 100 and VAT 20 give 120 only if 120 is assigned.
        /// </summary>
        public decimal NetAmount { get; set; }

        public decimal VatAmount { get; set; }

        public decimal InvoiceTotal { get; set; }

        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public string ModifiedBy { get; set; }

        public string AuthorisedBy { get; set; }

        public DateTime? GeneratedOn { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Non-nullable, so every row carries a value here.
        /// </summary>
        public Guid JobCostingHeaderId { get; set; }

        public string Currency { get; set; }
    }
}
