/*
 * Maps one CdsWorksheet.CdsWorksheetRow record for PetaPoco: a caller-set Guid key, the ID of the
 * owning worksheet header, the row's content as a single RowData string column, and a used flag.
 */
using System;
using CYRETIX.Common;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco
{
    [TableName("[CdsWorksheet].[CdsWorksheetRow]")]
    [PrimaryKey("WorksheetRowId", autoIncrement = false)]
    public class CdsWorksheetRowPoco
    {
        [global::PetaPoco.Column("WorksheetRowId")]
        public Guid WorksheetRowId { get; set; }

        [global::PetaPoco.Column("WorksheetHeaderId")]
        public Guid WorksheetHeaderId { get; set; }

		[global::PetaPoco.Column("RowData")]
		public string RowData { get; set; }

	    [global::PetaPoco.Column("IsUsed")]
	    public bool IsUsed { get; set; }
    }
}
