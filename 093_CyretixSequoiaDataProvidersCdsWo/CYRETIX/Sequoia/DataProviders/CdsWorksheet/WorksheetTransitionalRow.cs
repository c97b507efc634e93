/*
 * PetaPoco mapping for the WorksheetTransitionalRow table: each record links a worksheet row to a
 * declaration item by two Guids and holds masses, quantity and values, plus creation audit fields.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet
{
    [TableName("[CdsWorksheet].[WorksheetTransitionalRow]")]
    [PrimaryKey("WorksheetTransitionalRowID", autoIncrement = false)]
    public class WorksheetTransitionalRowPoco
    {
        [Column("WorksheetTransitionalRowID")]
        public Guid WorksheetTransitionalRowId { get; set; }

        [Column("WorksheetRowID")]
        public Guid WorksheetRowId { get; set; }

        [Column("CdsDeclarationItemId")]
        public Guid CdsDeclarationItemId { get; set; }
        
        /// <summary>
        /// The numeric columns are nullable, so a missing figure reads as null rather than zero.
        /// </summary>
        [Column("ItemGrossMass")]
        public decimal? ItemGrossMass { get; set; }
        
        [Column("ItemNetMass")]
        public decimal? ItemNetMass { get; set; }

        [Column("Quantity")]
        public decimal? Quantity { get; set; }

        [Column("UnitPrice")]
        public decimal? UnitPrice { get; set; }

        [Column("TotalValue")]
        public decimal? TotalValue { get; set; }

        [Column("ItemStatisticalValue")]
        public decimal? ItemStatisticalValue { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }
    }
}
