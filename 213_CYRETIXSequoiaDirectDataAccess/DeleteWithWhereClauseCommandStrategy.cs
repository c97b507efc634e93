/*
 * Deletes rows from the table named by the given row, optionally limited by a caller-supplied
 * clause, using the caller's connection and transaction.
 */
using System;
using System.Data.Common;
using System.Data;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>
    /// Provides methods for deleting a database row using a where clause
    /// </summary>
    public class DeleteWithWhereClauseCommandStrategy : ICommandBuildStrategy
    {
        private readonly String m_WhereClause;

        /// <summary>
        /// The clause is appended verbatim after the table name, so it must carry its own WHERE
        /// keyword, for example "WHERE Id = 1".
        /// </summary>
        public DeleteWithWhereClauseCommandStrategy(String whereClause)
        {
            m_WhereClause = whereClause;
        }

        public void ExecuteCommand(DirectDataRow row, DbConnection connection, DbTransaction transaction)
        {
            using (DbCommand cmd = connection.CreateCommand())
            {
                cmd.Connection = connection;
                cmd.Transaction = transaction;
                
                // When the clause is null or empty the command has no condition and deletes every
                // row of the table.
                String commandText = String.IsNullOrEmpty(m_WhereClause) ? 
                    String.Format("DELETE FROM {0}", row.TableName) :
                    String.Format("DELETE FROM {0} {1}", row.TableName, m_WhereClause);
                
                cmd.CommandText = commandText;
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
