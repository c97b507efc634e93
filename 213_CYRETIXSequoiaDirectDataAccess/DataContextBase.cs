/*
 * Queues row operations and writes them to the database in queue order inside one transaction. A
 * row joins the queue through AddRow when its Insert, Update or Delete is called, and SaveChanges
 * later dequeues each row and runs its strategy on the connection. When no transaction is passed,
 * SaveChanges opens its own connection and transaction; on failure it puts every row back so the
 * save can be repeated.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.DirectDataAccess
{
	public abstract class DataContextBase
	{
		private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private readonly string m_ConnectionString;
		private readonly DbProviderFactory m_DbBrovider;
		private readonly Queue<DirectDataRow> m_Rows = new Queue<DirectDataRow>();

		protected DataContextBase(string connectionString)
		{
			m_ConnectionString = connectionString;
			// Connections come from the OLE DB provider factory, so the connection string must
			// suit OLE DB, and command parameters are bound by position, not by name.
			m_DbBrovider = DbProviderFactories.GetFactory("System.Data.OleDb");
		}

		internal void AddRow(DirectDataRow row)
		{
			m_Rows.Enqueue(row);
		}

		public void SaveChanges()
		{
			SaveChanges(null);
		}

		public void SaveChanges(DbTransaction transaction)
		{
			// Null means this method owns the connection and transaction and commits or rolls back
			// itself; a caller's transaction is left for the caller to finish.
			var isLocalTransaction = (transaction == null);
			using (var localConnection = isLocalTransaction ? m_DbBrovider.CreateConnection() : null)
			{
				var connection = isLocalTransaction ? localConnection : transaction.Connection;
				if (isLocalTransaction)
				{
					connection.ConnectionString = m_ConnectionString;
					connection.Open();
				}
				// This copy is taken before the loop empties the queue, so the rollback can
				// requeue every row, including rows that already ran.
				var pendingRows = m_Rows.ToArray();

				try
				{
					if (isLocalTransaction) transaction = connection.BeginTransaction();

					while (m_Rows.Count > 0)
					{
						var row = m_Rows.Dequeue();
						row.ExecuteOperation(connection, transaction);
					}

					if (isLocalTransaction) transaction.Commit();
				}
				catch (Exception e)
				{
					Logger.Error("Error while saving changes", e);

					if (isLocalTransaction)
					{
						Logger.Debug("A local transaction was in use and will be rolled back");
						m_Rows.Clear();
						foreach (var pendingRow in pendingRows) m_Rows.Enqueue(pendingRow);
                        transaction.Rollback();
					}
					throw;
				}
			}
		}

		internal Guid ExecuteSelectStrategy(DirectDataCandidateRow row)
		{
			using (var connection = m_DbBrovider.CreateConnection())
			{
				connection.ConnectionString = m_ConnectionString;
				connection.Open();

				var strategy = new SelectCommandStrategy();
				strategy.ExecuteCommand(row, connection, null);
				return strategy.Result;
			}
		}
	}
}
