/*
 * Turns off checking of a table's self-referencing foreign keys for the span of a using block,
 * inside a given transaction. The constructor collects the relationships and issues ALTER TABLE
 * ... NOCHECK CONSTRAINT for each one at once. Dispose issues WITH CHECK CHECK CONSTRAINT for the
 * same list. This re-enables the constraints and makes the server validate the rows already
 * present. All commands run on the transaction's own connection and are enlisted in it, so they
 * commit or roll back together with the data changes they surround.
 */
namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    using System.Linq;

    internal class SelfReferencingForeignKeyDisabler : System.IDisposable
    {
        private readonly CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel.Table m_Table;
        private readonly System.Data.Common.DbTransaction m_Transaction;
        /// <summary>
        /// Fixed at construction, so Dispose re-enables exactly the constraints that were disabled.
        /// </summary>
        private readonly System.Collections.Generic.List<CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel.Relationship> m_SelfReferencingRelationships;

        private static readonly CYRETIX.Common.Logging.ILoggingService m_Logger =
            new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Stops a second Dispose from issuing the enable commands again.
        /// </summary>
        private bool m_Disposed;

        public SelfReferencingForeignKeyDisabler(CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel.Table table, System.Data.Common.DbTransaction transaction)
        {
            this.m_Table = table;
            this.m_Transaction = transaction;

            // Keeps only relationships that point back at this same table and are flagged as
            // self-referencing.
            this.m_SelfReferencingRelationships = table.GetSelfReferencingForeignKeyRelationships().Where(
                reference => reference.ForeignTableName == table.QualifiedTableName && reference.IsSelfReferencing)
                .ToList();

            // The constraints are off as soon as the object exists; a failure on one relationship
            // is logged and rethrown, which ends the loop and the constructor.
            this.DisableSelfReferencingForeignKeys();
        }

        private void DisableSelfReferencingForeignKeys()
        {
            this.m_SelfReferencingRelationships.ForEach(relationship =>
                            {
                                try
                                {
                                    m_Logger.DebugFormat("Disabling SelfReferencing Foreign Key:[{0}] on Table:[{1}]", relationship.RelationshipName, this.m_Table.QualifiedTableName);
                                    // For example, table dbo.Node with constraint FK_Node_Parent
                                    // gives ALTER TABLE dbo.Node NOCHECK CONSTRAINT
                                    // FK_Node_Parent.
                                    var updateQuery = string.Format("ALTER TABLE {0} NOCHECK CONSTRAINT {1}", relationship.ForeignTableName, relationship.RelationshipName);
                                    this.ExecuteCommand(updateQuery);
                                    m_Logger.DebugFormat("SelfReferencing Foreign Key:[{0}] has been disabled on table:[{1}]", relationship.RelationshipName, m_Table.QualifiedTableName);
                                }
                                catch (System.Exception ex)
                                {
                                    m_Logger.ErrorFormat(
                                        "Critical Error while disabling SelfReferencing Foreign Key:[{0}]",
                                        ex,
                                        relationship.RelationshipName);

                                    throw;
                                }
                            });
        }

        private void ExecuteCommand(string commandText)
        {
            m_Logger.DebugFormat("Executing Command Text:[{0}]", commandText);

            using (var command = this.m_Transaction.Connection.CreateCommand())
            {
                command.CommandText = commandText;
                command.Connection = this.m_Transaction.Connection;
                // The command must be enlisted in the pending transaction to run on a connection
                // that has one open.
                command.Transaction = this.m_Transaction;

                command.ExecuteNonQuery();
            }

            m_Logger.DebugFormat("Command Text:[{0}] was executed", commandText);
        }

        private void EnableSelfReferencingForeignKeys()
        {
            this.m_SelfReferencingRelationships.ForEach(relationship =>
                            {
                                try
                                {
                                    m_Logger.DebugFormat("Enabling SelfReferencing Foreign Key:[{0}] on Table:[{1}]", relationship.RelationshipName, this.m_Table.QualifiedTableName);
                                    // WITH CHECK makes the server check existing rows, so
                                    // deletions that leave a dangling self-reference fail here.
                                    var updateQuery = string.Format("ALTER TABLE {0} WITH CHECK CHECK CONSTRAINT {1}", relationship.ForeignTableName, relationship.RelationshipName);
                                    this.ExecuteCommand(updateQuery);
                                    m_Logger.DebugFormat("SelfReferencing Foreign Key:[{0}] has been enabled on table:[{1}]", relationship.RelationshipName, m_Table.QualifiedTableName);
                                }
                                catch (System.Exception ex)
                                {
                                    m_Logger.ErrorFormat(
                                        "Critical Error while enabling SelfReferencing Foreign Key:[{0}]",
                                        ex,
                                        relationship.RelationshipName);
                                    throw;
                                }
                            });
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose re-enables the constraints; if re-enabling throws, the flag
            // below is not set.
            if (!this.m_Disposed && disposing)
            {
                this.EnableSelfReferencingForeignKeys();
            }

            this.m_Disposed = true;
        }
    }
}
