/*
 * PetaPoco row for [Job].[JobTaskStatusStockHeader] that links a job task status id to a stock
 * header id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusStockHeader]")]
    [PrimaryKey("JobTaskStatusStockHeaderId", autoIncrement = false)]
    public class JobTaskStatusStockHeaderPoco
    {
        /// <summary>
        /// This link key is assigned by the caller because autoIncrement is off.
        /// </summary>
        [Column("JobTaskStatusStockHeaderID")]
        public Guid JobTaskStatusStockHeaderId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("StockHeaderID")]
        public Guid StockHeaderId { get; set; }
    }
}
