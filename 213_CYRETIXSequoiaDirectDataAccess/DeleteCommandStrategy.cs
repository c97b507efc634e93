/*
 * Deletes one row by primary key. The table and key-column names go into the SQL text, and the key
 * value is passed as a parameter. A DdaException is thrown when nothing matched, for example when
 * the key was already deleted.
 */
using System;
using System.Data;
using System.Data.Common;

namespace CYRETIX.Sequoia.DirectDataAccess
{
	class DeleteCommandStrategy : ICommandBuildStrategy
	{
		public void ExecuteCommand(DirectDataRow row, DbConnection connection, DbTransaction transaction)
		{
			using (var command = connection.CreateCommand())
			{
				command.Connection = connection;
				command.Transaction = transaction;

				SqlHelper.AddParameterWithValue(command, row.PrimaryKey, "PrimaryKey");

				var commandText = String.Format("DELETE FROM {0} WHERE {1} = {2}", row.TableName, row.PrimaryKeyName, SqlHelper.GetProviderSpecificParameterText(command, "PrimaryKey"));

				command.CommandText = commandText;
				command.CommandType = CommandType.Text;

				var effectedRows = command.ExecuteNonQuery();

				if (effectedRows == 0)
					throw new DdaException(row.TableName, row.PrimaryKey, "Delete");
			}
		}
	}
}
