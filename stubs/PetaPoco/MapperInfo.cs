// Stand-in for PetaPoco: what an IMapper tells about a POCO's table and columns.
namespace PetaPoco
{
    public class TableInfo
    {
        public string TableName { get; set; }

        public string PrimaryKey { get; set; }

        public bool AutoIncrement { get; set; }

        public string SequenceName { get; set; }
    }

    public class ColumnInfo
    {
        public string ColumnName { get; set; }

        public bool ResultColumn { get; set; }

        public bool ForceToUtc { get; set; }
    }
}
