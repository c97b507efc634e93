/*
 * Maps each row of the DefaultColumnHeading table to an object through PetaPoco attributes, with
 * no logic of its own.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet
{
    [TableName("[CdsWorksheet].[DefaultColumnHeading]")]
    [PrimaryKey("DefaultColumnHeadingID", autoIncrement = false)]
    public class CdsDefaultColumnHeadingPoco
    {
        [Column("DefaultColumnHeadingID")]
        public Guid DefaultColumnHeadingId { get; set; }

        [Column("ColumnCaption")]
        public string ColumnCaption { get; set; }

        [Column("ColumnKeyUri")]
        public string ColumnKeyUri { get; set; }

        [Column("IsImport")]
        public bool IsImport { get; set; }

        [Column("IsExport")]
        public bool IsExport { get; set; }
    }
}
