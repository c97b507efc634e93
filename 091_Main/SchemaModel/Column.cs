/*
 * Holds a column's table name, column name and ordinal position.
 */
namespace CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel
{
    public class Column
    {
        public string TableName { get; set; }

        public string Name { get; set; }

        public int OrdinalPosition { get; set; }
    }
}
