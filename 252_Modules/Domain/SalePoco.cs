#region Imports

using System;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class is used to store Sale data.
    /// </summary>
    [TableName("[JobCosting].[Sale]")]
    [PrimaryKey("SaleID", AutoIncrement = false)]
    public class SalePoco
    {
        /// <summary>
        /// Gets and Sets the Id of sale.
        /// </summary>
        [Column("SaleID")]
        public Guid SaleId { get; set; }

        /// <summary>
        /// Gets and Sets the sale status Id
        /// </summary>
        [Column("SaleStatusID")]
        public Guid SaleStatusId { get; set; }

        /// <summary>
        /// Gets and Sets the ChargeLine Id.
        /// </summary>
        [Column("ChargeLineID")]
        public Guid ChargeLineId { get; set; }

        /// <summary>
        /// Gets and Sets the currency Id.
        /// </summary>
        [Column("CurrencyID")]
        public Guid CurrencyId { get; set; }

        /// <summary>
        /// Gets and Sets the transfer batch Id.
        /// </summary>
        [Column("TransferBatchID")]
        public Guid? TransferBatchId { get; set; }

        /// <summary>
        /// Gets and Sets the amount to sell in the given currency.
        /// </summary>
        [Column("Amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets and Sets the exchange rate between GBP & sale currency.
        /// </summary>
        [Column("ExchangeRate")]
        public decimal ExchangeRate { get; set; }

        /// <summary>
        /// Gets and Sets the sale amount in GBP.
        /// </summary>
        [Column("SaleInGbp")]
        public decimal SaleInGbp { get; set; }

        /// <summary>
        /// Gets and Sets the vat code Id.
        /// </summary>
        [Column("VatCodeID")]
        public Guid VatCodeId { get; set; }

        /// <summary>
        /// Gets and Sets the Sales Invoice header Id for this sales charge.
        /// </summary>
        [Column("SalesInvoiceID")]
        public Guid? SalesInvoiceId { get; set; }

        /// <summary>
        /// Gets and Sets the Charge Description on the Sales Invoice.
        /// </summary>
        [Column("SalesInvoiceChargeDescription")]
        public string SalesInvoiceChargeDescription { get; set; }

        /// <summary>
        /// Gets and Sets the Vat amount.
        /// </summary>
        [Column("VatAmount")]
        public decimal? VatAmount { get; set; }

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
    }
}
