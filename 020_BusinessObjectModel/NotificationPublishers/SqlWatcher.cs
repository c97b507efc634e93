/*
 * Watches one database table for changes through SqlDependency query notifications and raises
 * DataChanged once per data-change notification. Subscribe runs a query over rows modified after
 * LastQueryTime with a dependency attached. When SQL Server reports a data change, the handler
 * raises the event and calls Subscribe again, because a dependency fires only once. Any other kind
 * of notification is turned into an exception inside the notification callback.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.NotificationPublishers
{
    class SqlWatcher
    {
        private String m_TableName;
        private SqlDependency m_SqlDependency;
        private String m_ConnectionString;
        public DateTime LastQueryTime { get; set; }

        internal SqlWatcher(Type entityType)
        {
            // The table name is resolved once from the entity's RDB mapping in owner.table form
            // and is later formatted directly into the query text.
            m_TableName = GetTableNameFromEntityType(entityType);
            m_ConnectionString = "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=eCargo;Data Source=.";
        }

        private string GetTableNameFromEntityType(Type entityType)
        {
            var rdbTableMapping = RdbTableMappingInfo.GetFromTable(EntityTypeInfo.GetPrototypeTable(entityType));

            return string.Format("{0}.{1}", rdbTableMapping.SourceOwnerName, rdbTableMapping.SourceTableName);
        }

        internal void Subscribe()
        {
            Trace.WriteLine(string.Format("Requesting notification on '{0}' from SQL Server", m_TableName));
            using (var connection = new SqlConnection(m_ConnectionString))
            {
                connection.Open();
                Trace.WriteLine("Conection open");
                var query = new SqlCommand(string.Format("SELECT RowVersion FROM {0} WHERE ModifiedOn > @args ", m_TableName), connection);

                // The parameter takes the old LastQueryTime before it is moved to now. If
                // subscriptions happen at T1 and then T2, the second query watches rows modified
                // after T1 and stores T2 for the next one.
                query.Parameters.AddWithValue("@args", LastQueryTime);
                LastQueryTime = DateTime.Now;
                // The dependency is attached before the command executes because executing the
                // command is what registers the notification; the reader's rows are never read.
                m_SqlDependency = new SqlDependency(query);
                m_SqlDependency.OnChange += dependency_OnChange;
                query.ExecuteReader();
            }
            Trace.WriteLine("Conection closed");
        }

        void dependency_OnChange(object sender, SqlNotificationEventArgs e)
        {
            Trace.WriteLine(string.Format("SQL Notification received '{0}'", m_TableName));

            // A notification that is not a data change is thrown instead of raising DataChanged,
            // and no re-subscription follows. An Options info gets a message pointing at database
            // settings.
            if (e.Type != SqlNotificationType.Change || e.Source != SqlNotificationSource.Data)
            {
                if (e.Info == SqlNotificationInfo.Options)
                {
                    throw new Exception("Could not establish notification connection.  The required options are not set in the database.");
                }

                throw new Exception("Could not establish notification connection Info=" + e.Info);
            }
            
            OnDataChanged();

            // The subscription is only good for one use, so re-subscribe after a change
            Subscribe();
        }

        protected virtual void OnDataChanged()
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null dereference.
            var handler = DataChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public event EventHandler DataChanged;
    }
}
