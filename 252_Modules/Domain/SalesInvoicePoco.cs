#region Imports

using System;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class is used to store an Sales Invoice header records.
    /// </summary>
    [TableName("[JobCosting].[SalesInvoice]")]
    [PrimaryKey("SalesInvoiceID", AutoIncrement = false)]
    public class SalesInvoicePoco
    {

        /// <summary>
        /// Gets and Sets the Id of job costing sales invoice or consolidated invoice.
        /// </summary>
        [Column("SalesInvoiceID")]
        public Guid SalesInvoiceId { get; set; }

        /// <summary>
        /// Gets and Sets the Id of job costing header.
        /// </summary>
        [Column("JobCostingHeaderID")]
        public Guid? JobCostingHeaderId { get; set; }

        /// <summary>
        /// Gets and Sets the sales invoice status Id
        /// </summary>
        [Column("StatusID")]
        public Guid SalesInvoiceStatusId { get; set; }

        /// <summary>
        /// Gets and Sets the Invoicee Id.
        /// </summary>
        [Column("InvoiceeID")]
        public Guid InvoiceeId { get; set; }

        /// <summary>
        /// Gets and Sets the Terms of payment.
        /// </summary>
        [Column("TermsOfPaymentID")]
        public Guid TermsOfPaymentId { get; set; }

        /// <summary>
        /// Gets and Sets the Invoicee country Id.
        /// </summary>
        [Column("InvoiceeCountryID")]
        public Guid? InvoiceeCountryId { get; set; }

        /// <summary>
        /// Gets and Sets the invoicee name.
        /// </summary>
        [Column("InvoiceeName")]
        public string InvoiceeName { get; set; }

        /// <summary>
        /// Gets and Sets the invoicee first address line.
        /// </summary>
        [Column("InvoiceeAddressLine1")]
        public string InvoiceeLine1 { get; set; }

        /// <summary>
        /// Gets and Sets the invoicee second address line.
        /// </summary>
        [Column("InvoiceeAddressLine2")]
        public string InvoiceeLine2 { get; set; }

        /// <summary>
        /// Gets and Sets the invoicee third address line.
        /// </summary>
        [Column("InvoiceeAddressLine3")]
        public string InvoiceeLine3 { get; set; }

        /// <summary>
        /// Gets and Sets the invoicee city.
        /// </summary>
        [Column("InvoiceeCity")]
        public string InvoiceeCity { get; set; }

        /// <summary>
        /// Gets and Sets the invoicee state.
        /// </summary>
        [Column("InvoiceeState")]
        public string InvoiceeState { get; set; }

        /// <summary>
        /// Gets and Sets the invoicee postcode.
        /// </summary>
        [Column("InvoiceePostCode")]
        public string InvoiceePostCode { get; set; }

        /// <summary>
        /// Gets and Sets the invoicee Vat number.
        /// </summary>
        [Column("InvoiceeVatNumber")]
        public string InvoiceeVatNumber { get; set; }

        /// <summary>
        /// Gets and Sets the Account Reference.
        /// </summary>
        [Column("AccountCode")]
        public string AccountCode { get; set; }

        /// <summary>
        /// Gets and Sets the tax date.
        /// </summary>
        [Column("TaxDate")]
        public DateTime TaxDate { get; set; }

        /// <summary>
        /// Gets and Sets the Job reference.
        /// </summary>
        [Column("Reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Gets and Sets the Other information.
        /// </summary>
        [Column("OtherInformation")]
        public string OtherInformation { get; set; }

        /// <summary>
        /// Gets and Sets the Invoice amount excluding VAT.
        /// </summary>
        [Column("NetAmount")]
        public decimal NetAmount { get; set; }

        /// <summary>
        /// Gets and Sets the Invoice Vat amount.
        /// </summary>
        [Column("VatAmount")]
        public decimal VatAmount { get; set; }

        /// <summary>
        /// Gets and Sets the Invoice total amount.
        /// </summary>
        [Column("InvoiceTotal")]
        public decimal InvoiceTotal { get; set; }

        /// <summary>
        /// Gets and Sets the Invoice Number.
        /// </summary>
        [Column("InvoiceNumber")]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets and Sets the Chargeable Weight.
        /// </summary>
        [Column("ChargeableWeight")]
        public Double? ChargeableWeight { get; set; }

        /// <summary>
        /// Gets and Sets the Invoice Authoriser.
        /// </summary>
        [Column("AuthorisedBy")]
        public Guid? AuthorisedBy { get; set; }

        /// <summary>
        /// Gets and Sets the DateTime of invoice generation.
        /// </summary>
        [Column("GeneratedOn")]
        public DateTime? GeneratedOn { get; set; }

        /// <summary>
        /// Gets and Sets the Created By.
        /// </summary>
        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets and Sets the Created On.
        /// </summary>
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets and Sets the Modified By.
        /// </summary>
        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets and Sets the Modified On.
        /// </summary>
        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }


        /// <summary>
        /// Gets and Sets the Is Deleted flag.
        /// </summary>
        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets and Sets the Currency Id.
        /// </summary>
        [Column("CurrencyID")]
        public Guid CurrencyId { get; set; }

        /// <summary>
        /// Gets and Sets the Currency Exchange Rate.
        /// </summary>
        [Column("ExchangeRate")]
        public decimal ExchangeRate { get; set; }

        /// <summary>
        /// Gets and Sets the flag indicating whether this is a consolidated invoice.
        /// </summary>
        [Column("IsConsolidated")]
        public bool IsConsolidated { get; set; }

        /// <summary>
        /// Gets and Sets the consolidation group start date.
        /// </summary>
        [Column("DateFrom")]
        public DateTime? DateFrom { get; set; }

        /// <summary>
        /// Gets and Sets the consolidation group end date.
        /// </summary>
        [Column("DateTo")]
        public DateTime? DateTo { get; set; }
    }
}
