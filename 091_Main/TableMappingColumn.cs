/*
 * Pairs a column name with the natural key name it maps to.
 */
namespace CYRETIX.Sequoia.ReferenceDataDeploy
{
    public class TableMappingColumn
    {
        public string Name { get; set; }

        public string MapsTo { get; set; }
    }
}
