/*
 * Holds one table row as column-to-value entries, together with its key value and the key-column
 * and table names that subclasses set. Insert, Update and both Delete methods only choose a
 * command strategy and queue the row on its data context; the database is touched only when
 * SaveChanges calls ExecuteOperation. Calling two of them queues the same object twice, and both
 * entries then run with the last strategy chosen.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace CYRETIX.Sequoia.DirectDataAccess
{
	public abstract class DirectDataRow : Dictionary<string, object>, IDirectDataRow
	{
		private readonly DataContextBase m_DataContext;

		protected ICommandBuildStrategy Operation { get; set; }
		public Guid PrimaryKey { get; protected set; }
		public string PrimaryKeyName { get; protected set; }
		public string TableName { get; protected set; }

		public DirectDataRow(Guid primaryKey, DataContextBase dataContext)
		{
			m_DataContext = dataContext;
			PrimaryKey = primaryKey;
		}

		public void ExecuteOperation(DbConnection connection, DbTransaction transaction)
		{
			if (Operation == null) throw new DdaException("Unterminated Fluent Expression.  Ensure .Insert(), .Update() or .DeleteCommandName() terminates the Fluent Expression.");
			Operation.ExecuteCommand(this, connection, transaction);
		}

		public Guid Insert()
		{
			Operation = new InsertCommandStrategy();
			m_DataContext.AddRow(this);
			return PrimaryKey;
		}

        public void Update()
        {
            Operation = new UpdateCommandStrategy();
            m_DataContext.AddRow(this);
        }

        public void Delete()
        {
            Operation = new DeleteCommandStrategy();
            m_DataContext.AddRow(this);
        }

        public void Delete(string whereClause)
        {
            Operation = new DeleteWithWhereClauseCommandStrategy(whereClause);
            m_DataContext.AddRow(this);
        }
	}
}
