namespace CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel
{
    using System.Linq;

    /// <summary>
    /// Defines metadata for a Database
    /// </summary>
    public class Database
    {
        private static readonly CYRETIX.Common.Logging.ILoggingService m_Logger = new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets the tables.
        /// </summary>
        /// <value>The tables.</value>
        public System.Collections.Generic.IList<Table> Tables { get; private set; }

        /// <summary>
        /// Loads the meta data.
        /// </summary>
        /// <param name="dataAccess">The data access.</param>
        public void LoadMetaData(IDataAccessProvider dataAccess)
        {
            this.LoadTableMetaData(dataAccess);
            this.LoadRelationships(dataAccess);
        }

        /// <summary>
        /// Loads the table meta data.
        /// </summary>
        /// <param name="dataAccess">The data access.</param>
        private void LoadTableMetaData(IDataAccessProvider dataAccess)
        {
            m_Logger.Debug("Loading table metadata");

            m_Logger.Debug("Fetching list of tables in database");
            var tables = dataAccess.GetTablesInDatabase();
            m_Logger.DebugFormat("[{0}] tables loaded", tables.Count());

            m_Logger.Debug("Fetching list of primary keys");
            var primaryKeys = dataAccess.GetPrimaryKeys();
            m_Logger.DebugFormat("[{0}] primary keys loaded", primaryKeys.Count());

            m_Logger.Debug("Fetching list of triggers");
            var triggers = dataAccess.GetTriggers();
            m_Logger.DebugFormat("[{0}] triggers loaded", triggers.Count());

            m_Logger.Debug("Fetching all columns");
            var allColumns = dataAccess.GetAllColumns();
            m_Logger.DebugFormat("[{0}] columns loaded", allColumns.Count());

            var tableList = this.GetTableList(tables, primaryKeys, triggers, allColumns);

            this.Tables = new System.Collections.ObjectModel.ReadOnlyCollection<Table>(tableList);
        }

        /// <summary>
        /// Gets the table list.
        /// </summary>
        /// <param name="tables">The tables.</param>
        /// <param name="primaryKeys">The primary keys.</param>
        /// <param name="triggers">The triggers.</param>
        /// <param name="columns">The columns.</param>
        /// <returns></returns>
        private System.Collections.Generic.List<Table> GetTableList(
            System.Collections.Generic.IEnumerable<string> tables,
            System.Collections.Generic.IDictionary<string, string> primaryKeys,
            System.Collections.Generic.IDictionary<string, string> triggers,
            System.Collections.Generic.IList<Column> columns)
        {
            var resultTables = new System.Collections.Generic.List<Table>();
            foreach (var table in tables)
            {
                var primaryKeyList = primaryKeys
                    .Where(p => p.Key == table)
                    .Select(p => p.Value)
                    .ToArray();
                var triggerList = triggers
                    .Where(p => p.Value == table)
                    .Select(p => p.Key)
                    .ToArray();
                var matchingColumns = columns.Where(p => p.TableName == table)
                    .ToArray();

                var resultTable = new Table(
                    table,
                    primaryKeyList,
                    triggerList,
                    matchingColumns);

                resultTables.Add(resultTable);
            }

            return resultTables;
        }

        /// <summary>
        /// Loads the relationships.
        /// </summary>
        /// <param name="dataAccess">The data access.</param>
        private void LoadRelationships(IDataAccessProvider dataAccess)
        {
            foreach (var relationship in dataAccess.GetRelationships())
            {
                relationship.LoadTableMetaData(this.Tables);
            }
        }

        /// <summary>
        /// Orders the tables.
        /// Tables have to installed and updated by order of their dependencies.
        /// This method returns a list of tables 
        /// where Dependencies on a given table is installed prior to the table.
        /// </summary>
        /// <returns>The list of tables ordered by installation order</returns>
        public System.Collections.Generic.IEnumerable<Table> GetTableInstallOrder()
        {
            var orderedTableList = new System.Collections.Generic.List<Table>();
            
            foreach (var table in this.Tables)
            {
                AddTableToList(table, orderedTableList);
            }

            return orderedTableList;
        }

        /// <summary>
        /// Adds the table to list.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="orderedTableList">The ordered table list.</param>
        public void AddTableToList(Table table, System.Collections.Generic.List<Table> orderedTableList)
        {
            this.AddTableToList(table, orderedTableList, new System.Collections.Generic.HashSet<Table>());
        }

        private void AddTableToList(Table table, System.Collections.Generic.List<Table> orderedTableList, System.Collections.Generic.HashSet<Table> visiting)
        {
            if (orderedTableList.Contains(table) || !visiting.Add(table))
            {
                return;
            }

            foreach (var dependency in table.Dependencies)
            {
                if (!dependency.IsSelfReferencing)
                {
                    this.AddTableToList(dependency.PrimaryTable, orderedTableList, visiting);
                }
            }

            if (!orderedTableList.Contains(table))
            {
                orderedTableList.Add(table);
            }
        }
    }
}
