/*
 * Builds and runs a parameterised UPDATE for one row by primary key. It always increments
 * RowVersion by one and sets each dictionary entry as a bracketed column from a parameter of the
 * same name. One of two builders fills the SET clause and the command text. Deadlocks are retried
 * as in the insert strategy: only without a transaction, at most four times, 500 ms apart.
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
	internal class UpdateCommandStrategy : ICommandBuildStrategy
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public void ExecuteCommand(DirectDataRow row, DbConnection connection, DbTransaction transaction)
		{
			using (var command = connection.CreateCommand())
			{
				command.Connection = connection;
				command.Transaction = transaction;

				var setClause = new StringBuilder();

				// Looks for a public method named ModifiedOn on the row's runtime type, not for a
				// dictionary entry. Without such a method, a ModifiedOn entry is still set, but
				// only as an ordinary column.
				if (row.GetType().GetMethod("ModifiedOn") != null)
					BuildCommandWithModifiedOnDate(command, row, setClause); // update modifyOn if it exists in row
				else
					BuildCommandWithoutModifiedOnDate(command, row, setClause);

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
                    catch (Exception ex)
                    {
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

				// Zero affected rows means no row has this key, raised as a DdaException naming
				// the table and key.
				if (effectedRows == 0)
					throw new DdaException(row.TableName, row.PrimaryKey, "Update");
			}
		}

	    private static void BuildCommandWithoutModifiedOnDate(DbCommand command, DirectDataRow row, StringBuilder setClause)
        {
            foreach (var columnName in row.Keys)
            {
                // Each entry starts with a comma that follows the fixed RowVersion assignment, so
                // no separator needs trimming; entries Name and Qty give "[RowVersion] =
                // [RowVersion] + 1, [Name] = …, [Qty] = …".
                setClause.AppendFormat(", [{0}] = {1}", columnName, SqlHelper.GetProviderSpecificParameterText(command, columnName));
                SqlHelper.AddParameterWithValue(command, row[columnName], columnName);
            }

				// The key parameter is added after the column parameters, matching the position of
				// its marker at the end of the WHERE clause.
				SqlHelper.AddParameterWithValue(command, row.PrimaryKey, "PrimaryKey");

            command.CommandText = string.Format("UPDATE {0} SET [RowVersion] = [RowVersion] + 1{1} WHERE [{2}] = {3}"
									 , row.TableName, setClause, row.PrimaryKeyName, SqlHelper.GetProviderSpecificParameterText(command, "PrimaryKey"));
				}

        private static void BuildCommandWithModifiedOnDate(DbCommand command, DirectDataRow row, StringBuilder setClause)
        {
            // Current local time unless the row has a ModifiedOn entry; that entry is then used
            // instead and kept out of the SET list, so the column is not assigned twice.
            var modifiedOnDate = (object)DateTime.Now;

            foreach (var columnName in row.Keys)
            {
                if (columnName == "ModifiedOn")
                    modifiedOnDate = row[columnName];
                else
                {
                    setClause.AppendFormat(", [{0}] = {1}", columnName, SqlHelper.GetProviderSpecificParameterText(command, columnName));
                    SqlHelper.AddParameterWithValue(command, row[columnName], columnName);
                }
            }

            // Parameter order (entries, ModifiedOn, key) follows marker order in the text below.
            SqlHelper.AddParameterWithValue(command, modifiedOnDate, "ModifiedOn");
				SqlHelper.AddParameterWithValue(command, row.PrimaryKey, "PrimaryKey");

            // Here {4} is the ModifiedOn marker, placed after all entries and before WHERE, which
            // keeps the parameter positions aligned.
            command.CommandText = string.Format("UPDATE {0} SET [RowVersion] = [RowVersion] + 1{1}, [ModifiedOn] = {4} WHERE [{2}] = {3}"
                                    , row.TableName, setClause, row.PrimaryKeyName, SqlHelper.GetProviderSpecificParameterText(command, "PrimaryKey"), SqlHelper.GetProviderSpecificParameterText(command, "ModifiedOn"));
            }
        }
		}
