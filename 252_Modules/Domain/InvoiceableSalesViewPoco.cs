/*
 * Maps rows read from [JobCosting].[InvoiceableSalesView], each naming a sale, its charge line,
 * job and other references and an optional invoicee.
 */
using System;
using PetaPoco;


namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// No PrimaryKey attribute is declared, so this mapping names no key column.
    /// </summary>
    [TableName("[JobCosting].[InvoiceableSalesView]")]
    public class InvoiceableSalesViewPoco
    {
        [Column("SaleId")]
        public Guid SaleId { get; set; }

        [Column("ChargeLineId")]
        public Guid ChargeLineId { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("JobReference")]
        public String JobReference { get; set; }

        [Column("OtherReference")]
        public String OtherReference { get; set; }

        [Column("InvoiceeId")]
        public Guid? InvoiceeId { get; set; }

    }
}
