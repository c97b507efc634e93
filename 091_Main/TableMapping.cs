/*
 * Names a table and its column mappings; Empty is a single shared instance with null members,
 * recognised by reference comparison.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.ReferenceDataDeploy
{
    public class TableMapping
    {
        private static readonly TableMapping m_TableMapping = new TableMapping();

        public string TableName { get; set; }

        public List<TableMappingColumn> Columns { get; set; }

        public static TableMapping Empty
        {
            get { return m_TableMapping; }
        }
    }
}
