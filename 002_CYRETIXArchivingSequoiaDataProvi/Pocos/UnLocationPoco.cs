/*
 * PetaPoco mapping of the code, name and IATA port code columns of [System].[UnLocation], read as
 * a summary.
 */
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[System].[UnLocation]")]
    [PrimaryKey("UnLocationID", autoIncrement = false)]
    public class UnLocationLocationSummaryPoco
    {
        [Column("Code")]
        public string Code { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("IataPortCode")]
        public string IataPortCode { get; set; }
    }
}
