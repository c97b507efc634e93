/*
 * Pushes a set of DataRow changes to the database one row at a time through a supplied
 * DbDataAdapter, so a failure on one row is handled without stopping the rest. Each failing row is
 * logged, then either rethrown or rolled back in memory, as decided by the import behavior carried
 * in ImportInfo. Callers learn the outcome of each row through two events: RowDeleted after a
 * deletion has been written, and RowChangesRejected after a failed row is given up.
 */
namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    using System.Linq;

    internal class DatabaseUpdater
    {
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
            new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Raised once for each row whose update failed and was not rethrown, just before that
        /// row's changes are rejected.
        /// </summary>
        public event System.EventHandler<RowChangesRejectedEventArgs> RowChangesRejected;

        /// <summary>
        /// Raised only after the adapter has written a deleted row without error.
        /// </summary>
        public event System.EventHandler<RowDeletedEventArgs> RowDeleted;

        /// <summary>
        /// importInfo supplies the table name for messages, the primary key column and the behavior
        /// that decides whether an error ends the whole run.
        /// </summary>
        public void UpdateDatabase(
            System.Data.Common.DbDataAdapter dataAdapter,
            System.Collections.Generic.IEnumerable<System.Data.DataRow> dataRows,
            ImportInfo importInfo)
        {
            // The sequence is copied to a list first, so detaching rows during the loop cannot
            // disturb the enumeration.
            dataRows.ToList().ForEach(
                row =>
                    {
                        try
                        {
                            // The state is read before Update because a successful update accepts
                            // the change, which detaches a deleted row, so afterwards RowState
                            // would no longer read Deleted.
                            var isRowDeleted = row.RowState == System.Data.DataRowState.Deleted;
                            // A one-element array sends only this row, so any error belongs to it
                            // alone.
                            dataAdapter.Update(new [] { row });

                            if (isRowDeleted)
                            {
                                this.InvokeRowDeleted(row);
                            }
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            Logger.ErrorFormat(
                                "An Sql Exception occurred during a row update on table:[{0}]",
                                ex,
                                importInfo.Table.QualifiedTableName);

                            // The match is on message text, so the extra key log appears only when
                            // the server reports the error in this wording.
                            if (ex.Message.Contains("Violation of PRIMARY KEY constraint"))
                            {
                                // The key column comes from the schema entry with the same
                                // qualified name; First throws if the schema has no such table.
                                var primaryKeyName = importInfo.DatabaseSchema.Tables
                                    .First(table => table.QualifiedTableName == importInfo.Table.QualifiedTableName)
                                    .PrimaryKeyName;
                                Logger.InfoFormat("Primary key violation on primary key:[{0}]", row[primaryKeyName].ToString());
                            }

                            // A bare throw keeps the original stack trace and skips the rejection
                            // below, so the row keeps its pending change.
                            if (importInfo.ImportEngineBehavior.ShouldThrowException(ex))
                            {
                                throw;
                            }

                            // A deleted row's current values cannot be read, so for a deletion the
                            // message leaves out the key; otherwise it gives the key value and the
                            // server message.
                            var message = row.RowState == System.Data.DataRowState.Deleted
                                              ? string.Format(
                                                  "Row Changes will be rejected for table:[{0}]. The row has been deleted",
                                                  importInfo.Table.QualifiedTableName)
                                              : string.Format(
                                                  "Row Changes will be rejected for table:[{0}] on a row with primary key:{1} Message:[{2}]",
                                                  importInfo.Table.QualifiedTableName,
                                                  row[importInfo.Table.PrimaryKeyName],
                                                  ex.Message);

                            Logger.Warn(message);
                            // The event fires before RejectChanges, so subscribers still see the
                            // row holding the change that failed.
                            this.InvokeRowChangesRejected(message, row, ex);
                            // A deleted row goes back to Unchanged, a modified row gets its
                            // original values back, and an added row is removed from its table.
                            row.RejectChanges();
                        }
                        catch (System.Exception ex)
                        {
                            Logger.ErrorFormat(
                                "An exception occurred during a row update on table:[{0}]",
                                ex,
                                importInfo.Table.QualifiedTableName);

                            if (importInfo.ImportEngineBehavior.ShouldThrowException(ex))
                            {
                                throw;
                            }

                            var message = row.RowState == System.Data.DataRowState.Deleted
                                              ? string.Format(
                                                  "Row Changes will be rejected for table:[{0}]. The row has been deleted",
                                                  importInfo.Table.QualifiedTableName)
                                              : string.Format(
                                                  "Row Changes will be rejected for table:[{0}] on a row with primary key:{1} Message:[{2}]",
                                                  importInfo.Table.QualifiedTableName,
                                                  row[importInfo.Table.PrimaryKeyName],
                                                  ex.Message);

                            Logger.Warn(message);
                            this.InvokeRowChangesRejected(message, row, ex);
                            row.RejectChanges();
                        }
                    });
        }

        private void InvokeRowChangesRejected(string message, System.Data.DataRow dataRow, System.Exception exception)
        {
            // With no subscribers, nothing is raised.
            if (this.RowChangesRejected != null)
            {
                this.RowChangesRejected(this, new RowChangesRejectedEventArgs(message, dataRow, exception));
            }
        }

        public void InvokeRowDeleted(System.Data.DataRow dataRow)
        {
            if (this.RowDeleted != null)
            {
                this.RowDeleted(this, new RowDeletedEventArgs(dataRow));
            }
        }
    }
}
