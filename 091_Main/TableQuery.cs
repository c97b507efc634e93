/*
 * Carries the SQL text built to export a single table.
 */
namespace CYRETIX.Sequoia.ReferenceDataDeploy
{
    public class TableQuery
    {
        public string Query { get; set; }
    }
}
