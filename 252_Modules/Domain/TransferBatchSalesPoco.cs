#region Imports

using System;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class is used to store the Transfer Batch Sales data.
    /// </summary>
    [TableName("[JobCosting].[TransferBatchSalesView]")]
    [PrimaryKey("PrimaryKey", AutoIncrement = false)]
    public class TransferBatchSalesPoco
    {

        /// <summary>
        /// Gets and Sets the Id of the sale.
        /// </summary>
        [Column("SaleID")]
        public Guid SaleId { get; set; }

        /// <summary>
        /// Gets and Sets the account code of the sale.
        /// </summary>
        [Column("AccountCode")]
        public string AccountCode { get; set; }

        /// <summary>
        /// Gets and Sets the Id of the charge code.
        /// </summary>
        [Column("ChargeCodeID")]
        public Guid ChargeCodeId { get; set; }

        /// <summary>
        /// Gets and Sets the tax date of the sales invoice.
        /// </summary>
        [Column("TaxDate")]
        public DateTime TaxDate { get; set; }

        /// <summary>
        /// Gets and Sets the sales invoice number.
        /// </summary>
        [Column("InvoiceNumber")]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets and Sets the job reference from the header.
        /// </summary>
        [Column("JobReference")]
        public string JobReference { get; set; }
    }
}
