/*
 * Builds and runs a parameterised INSERT for one row. The key column and a RowVersion of 1 come
 * first, followed by each dictionary entry as a bracketed column with a parameter of the same
 * name. ModifiedOn and CreatedOn are held back and always appended last, taking the row's own
 * values if given and the current local time otherwise.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;

namespace CYRETIX.Sequoia.DirectDataAccess
{
	internal class InsertCommandStrategy : ICommandBuildStrategy
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		public void ExecuteCommand(DirectDataRow row, DbConnection connection, DbTransaction transaction)
		{
			using (var command = connection.CreateCommand())
			{
				command.Connection = connection;
				command.Transaction = transaction;

				var columnNames = new StringBuilder(string.Format("[{0}], RowVersion", row.PrimaryKeyName));
				var columnValues = new StringBuilder(string.Format("{0}, 1", SqlHelper.GetProviderSpecificParameterText(command, "PrimaryKey")));

                // Parameters are added in the same order as their markers appear in the text (key,
                // entries, ModifiedOn, CreatedOn), since OLE DB binds them by position.
                SqlHelper.AddParameterWithValue(command, row.PrimaryKey, "PrimaryKey");

				var createOnDate = (object) DateTime.Now;
				var modifiedOnDate = (object) DateTime.Now;

				// For a row with entries Name and CreatedOn, the columns become [Key], RowVersion,
				// [Name], [ModifiedOn], [CreatedOn]; CreatedOn holds the row's value and
				// ModifiedOn the current time.
				foreach (var columnName in row.Keys)
				{
					if (columnName == "ModifiedOn")
                        modifiedOnDate = row[columnName];
					
                    else if (columnName == "CreatedOn")
                        createOnDate = row[columnName];
					else
					{
						columnNames.AppendFormat(", [{0}]", columnName);
						columnValues.AppendFormat(", {0}", SqlHelper.GetProviderSpecificParameterText(command, columnName));
						SqlHelper.AddParameterWithValue(command, row[columnName], columnName);
					}
				}

				columnNames.AppendFormat(", [{0}]", "ModifiedOn");
				columnValues.AppendFormat(", {0}", SqlHelper.GetProviderSpecificParameterText(command, "ModifiedOn"));
				SqlHelper.AddParameterWithValue(command, modifiedOnDate, "ModifiedOn");

				columnNames.AppendFormat(", [{0}]", "CreatedOn");
				columnValues.AppendFormat(", {0}", SqlHelper.GetProviderSpecificParameterText(command, "CreatedOn"));
				SqlHelper.AddParameterWithValue(command, createOnDate, "CreatedOn");

				var commandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", row.TableName, columnNames, columnValues);

				command.CommandText = commandText;
				command.CommandType = CommandType.Text;

			    var executionCounter = 0;
                int effectedRows;
			    while (true)
			    {
                    try
                    {
                        effectedRows = command.ExecuteNonQuery();
                        break;
                    }
                    catch(Exception ex)
                    {
                        // This retry applies only without a transaction. It makes up to four
                        // retries, 500 ms apart, when the message contains "deadlock" in any
                        // letter case. A fifth failure, or any other error, is logged and
                        // rethrown; inside a transaction, a deadlock is rethrown at once.
                        if (transaction == null && executionCounter < 4 && !string.IsNullOrEmpty(ex.Message) && ex.Message.ToLower().Contains("deadlock"))
                        {
                            executionCounter++;
                            Logger.Warn(x => x.Message("Retrying command in half a second after deadlock encountered. Attempt: #{0}", executionCounter));
                            var wait = new ThreadWrapper();
                            wait.Sleep(500);
                        }
                        else
                        {
                            Logger.Error("Exception occured while saving", ex);
                            throw;
                        }
                    }
			    }

			    // Zero affected rows means nothing was written and is raised as a DdaException
			    // naming the table and key.
			    if (effectedRows == 0)
					throw new DdaException(row.TableName, row.PrimaryKey, "Insert");
			}
		}
	}
}
