/*
 * PetaPoco mapping for the link between a job task status and a stock header. SaveDeclaration's
 * StockHeader case reads it by JobTaskStatusID and inserts it or repoints StockHeaderID.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusStockHeader]"), PrimaryKey("JobTaskStatusStockHeaderId", AutoIncrement = false)]
    public class JobTaskStatusStockHeaderPoco
    {
        public Guid JobTaskStatusStockHeaderId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("StockHeaderID")]
        public Guid StockHeaderId { get; set; }
    }
}
