using System;
using PetaPoco;


namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// Describes the Parent summary for a sale.
    /// Statuses for the Sequoia Controlled enum are amongst the properties of this poco. i.e State.
    /// </summary>
    [TableName("[JobCosting].[SaleParentView]")]
    public class SaleParentViewPoco
    {
        [Column("SaleId")]
        public Guid SaleId { get; set; }

        [Column("ChargeLineId")]
        public Guid ChargeLineId { get; set; }

        [Column("JobCostingHeaderID")]
        public Guid JobCostingHeaderId { get; set; }
        
        [Column("InvoiceNumber")]
        public String InvoiceNumber { get; set; }

        [Column("JobReference")]
        public String JobReference { get; set; }

        [Column("OtherReference")]
        public String OtherReference { get; set; }

    }
}
