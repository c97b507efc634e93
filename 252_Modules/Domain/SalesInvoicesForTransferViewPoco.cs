/*
 * Maps rows of [JobCosting].[SalesInvoicesForTransferView] into one flat object per row, joining a
 * sales invoice header with its invoicee name and address, amounts, currency and exchange rate,
 * audit columns, the sale and charge line it covers, and its transfer batch. The Lookup
 * descriptions region carries the codes and descriptions that match the keys, so reading code has
 * both side by side. Every value-type property except ChargeableWeight is non-nullable.
 */
using System;
using PetaPoco;


namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// No PrimaryKey attribute is declared, so this mapping names no key column.
    /// </summary>
    [TableName("[JobCosting].[SalesInvoicesForTransferView]")]
    public class SalesInvoicesForTransferViewPoco
    {
        [Column("SalesInvoiceID")]
        public Guid SalesInvoiceId { get; set; }

        [Column("JobCostingHeaderID")]
        public Guid JobCostingHeaderId { get; set; }

        [Column("StatusID")]
        public Guid StatusId { get; set; }

        [Column("InvoiceeID")]
        public Guid InvoiceeId { get; set; }

        [Column("TermsOfPaymentID")]
        public Guid TermsOfPaymentId { get; set; }

        [Column("InvoiceeCountryID")]
        public Guid InvoiceeCountryId { get; set; }

        /// <summary>
        /// Invoicee name, address, VAT number and account code are carried as text on each row,
        /// alongside InvoiceeId and InvoiceeCountryId.
        /// </summary>
        [Column("InvoiceeName")]
        public String InvoiceeName { get; set; }

        [Column("InvoiceeAddressLine1")]
        public String InvoiceeAddressLine1 { get; set; }

        [Column("InvoiceeAddressLine2")]
        public String InvoiceeAddressLine2 { get; set; }

        [Column("InvoiceeAddressLine3")]
        public String InvoiceeAddressLine3 { get; set; }

        [Column("InvoiceeCity")]
        public String InvoiceeCity { get; set; }

        [Column("InvoiceeState")]
        public String InvoiceeState { get; set; }

        [Column("InvoiceePostCode")]
        public String InvoiceePostCode { get; set; }

        [Column("InvoiceeVatNumber")]
        public String InvoiceeVatNumber { get; set; }

        [Column("AccountCode")]
        public String AccountCode { get; set; }

        [Column("TaxDate")]
        public DateTime TaxDate { get; set; }

        [Column("Reference")]
        public String Reference { get; set; }

        [Column("OtherInformation")]
        public String OtherInformation { get; set; }

        /// <summary>
        /// NetAmount, VatAmount and InvoiceTotal are read as three separate columns; this class
        /// computes none of them from the others.
        /// </summary>
        [Column("NetAmount")]
        public Decimal NetAmount { get; set; }

        [Column("VatAmount")]
        public Decimal VatAmount { get; set; }

        [Column("InvoiceTotal")]
        public Decimal InvoiceTotal { get; set; }

        [Column("InvoiceNumber")]
        public String InvoiceNumber { get; set; }

        /// <summary>
        /// The only nullable value-type property, so it is the only number on this object that can
        /// hold NULL.
        /// </summary>
        [Column("ChargeableWeight")]
        public Decimal? ChargeableWeight { get; set; }

        [Column("AuthorisedBy")]
        public Guid AuthorisedBy { get; set; }

        [Column("GeneratedOn")]
        public DateTime GeneratedOn { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid ModifiedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime ModifiedOn { get; set; }

        [Column("IsDeleted")]
        public Boolean IsDeleted { get; set; }

        [Column("CurrencyID")]
        public Guid CurrencyId { get; set; }

        /// <summary>
        /// A single decimal read with CurrencyId; SaleInGbp further down gives the sale a second
        /// figure in pounds sterling beside Amount.
        /// </summary>
        [Column("ExchangeRate")]
        public Decimal ExchangeRate { get; set; }

        [Column("IsConsolidated")]
        public bool IsConsolidated { get; set; }

        /// <summary>
        /// DateFrom and DateTo sit next to IsConsolidated and give the row a date range in addition
        /// to TaxDate.
        /// </summary>
        [Column("DateFrom")]
        public DateTime DateFrom { get; set; }

        [Column("DateTo")]
        public DateTime DateTo { get; set; }

        /// <summary>
        /// From here the row carries charge line columns: ChargeLineId is the line's key, and
        /// ParentChargeLineId, DisplayOrder and IsGeneratedByServer share names with
        /// ChargeLinePoco's fields.
        /// </summary>
        [Column("ChargeCodeID")]
        public Guid ChargeCodeId { get; set; }

        [Column("ParentChargeLineID")]
        public Guid ParentChargeLineId { get; set; }

        [Column("DisplayOrder")]
        public Int32 DisplayOrder { get; set; }

        [Column("IsGeneratedByServer")]
        public Boolean IsGeneratedByServer { get; set; }

        /// <summary>
        /// SaleId and SaleStatusId name the sale and its status, repeated on each row.
        /// </summary>
        [Column("SaleID")]
        public Guid SaleId { get; set; }

        [Column("SaleStatusID")]
        public Guid SaleStatusId { get; set; }

        [Column("ChargeLineID")]
        public Guid ChargeLineId { get; set; }

        [Column("VatCodeID")]
        public Guid VatCodeId { get; set; }

        /// <summary>
        /// Links the row to a transfer batch whose status text is TransferBatchStatus in the lookup
        /// region.
        /// </summary>
        [Column("TransferBatchID")]
        public Guid TransferBatchId { get; set; }

        [Column("Amount")]
        public Decimal Amount { get; set; }

        [Column("SaleInGbp")]
        public Decimal SaleInGbp { get; set; }

        #region Lookup descriptions

        /// <summary>
        /// Text columns that match the IDs above, such as CurrencyCode for CurrencyId and VatCode
        /// for VatCodeId.
        /// </summary>
        [Column("SalesInvoiceChargeDescription")]
        public String SalesInvoiceChargeDescription { get; set; }

        [Column("SalesInvoiceStatusDescription")]
        public String SalesInvoiceStatusDescription { get; set; }

        [Column("TermsOfPaymentDescription")]
        public String TermsOfPaymentDescription { get; set; }

        [Column("CurrencyCode")]
        public String CurrencyCode { get; set; }

        [Column("CountryName")]
        public String CountryName { get; set; }

        [Column("ChargeCode")]
        public String ChargeCode { get; set; }

        [Column("ChargeCodeDescription")]
        public String ChargeCodeDescription { get; set; }

        [Column("SaleNominalCode")]
        public String SaleNominalCode { get; set; }

        [Column("VatCode")]
        public String VatCode { get; set; }

        [Column("VatCodeDescription")]
        public String VatCodeDescription { get; set; }

        [Column("JobReference")]
        public String JobReference { get; set; }

        [Column("VatCodeAccountsCode")]
        public String VatCodeAccountsCode { get; set; }

        [Column("InvoiceeShortCode")]
        public String InvoiceeShortCode { get; set; }

        [Column("TransferBatchStatus")]
        public String TransferBatchStatus { get; set; }

        
        #endregion
    }
}
