/*
 * Looks up a row's primary key from a candidate row's column values. ExecuteCommand builds a
 * SELECT of the key column with a WHERE clause made by GetWhereClause. It runs the command as a
 * scalar and retries on deadlock. It then stores the returned Guid in Result, which is meaningful
 * only after a successful call.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>
    /// Provides method for selecting database rows
    /// </summary>
    internal class SelectCommandStrategy 
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public void ExecuteCommand(DirectDataCandidateRow row, DbConnection connection, DbTransaction transaction)
        {
            using (DbCommand cmd = connection.CreateCommand())
            {
                cmd.Connection = connection;
                cmd.Transaction = transaction;


                // The WHERE text must be built before the command text because it also adds the
                // parameters to cmd.
                String whereClause = GetWhereClause(cmd, row);
                cmd.CommandText = String.Format("SELECT {0} FROM {1} WHERE {2}", row.PrimaryKeyName, row.TableName, whereClause);
                Console.WriteLine(cmd.CommandText);
                // Counts retries: values 0 through 3 allow a retry, so there are at most five
                // attempts before the exception is rethrown.
                var executionCounter = 0;

                Object result;
                while (true)
                {
                    try
                    {
                        // ExecuteScalar returns the first column of the first row and ignores any
                        // further matches.
                        result = cmd.ExecuteScalar();
                        break;
                    }
                    catch (Exception ex)
                    {
                        // A retry happens only when the exception message contains "deadlock" in
                        // any case; every other error is logged and rethrown.
                        if (executionCounter < 4 && !string.IsNullOrEmpty(ex.Message) && ex.Message.ToLower().Contains("deadlock"))
                        {
                            // The logged attempt number is read before the increment, so the first
                            // retry is reported as #0.
                            Logger.Warn(x => x.Message("Retrying command in half a second after deadlock encountered. Attempt: #{0}", executionCounter));
                            executionCounter++;
                            var threadWrapper = new ThreadWrapper();
                            threadWrapper.Sleep(500);
                        }
                        else
                        {
                            Logger.Error(x => x.Message("Exception occured while saving").Exception(ex));
                            throw;
                        }
                    }
                }

                // ExecuteScalar gives null when no row matches, which becomes a DdaException with
                // the text "CandidateKey" in place of a key.
                if (result == null)
                    throw new DdaException(row.TableName, "CandidateKey", "Select");

                // The cast requires the key column to come back as a Guid; any other type throws
                // here.
                Result = (Guid) result;
            }
        }
        
        private static String GetWhereClause(DbCommand command, DirectDataCandidateRow row)
        {
            StringBuilder whereClause = new StringBuilder();

            foreach(String key in row.Keys)
            {
                if(whereClause.Length > 0 ) 
                    whereClause.Append(" AND ");

                Object value = row[key];

                if (value == null)
                    whereClause.AppendFormat("{0} IS NULL", key);
                else
                {
                    // The parameter is added in the same step as its placeholder, so positional
                    // "?" placeholders under OleDb stay in order.
                    whereClause.AppendFormat("[{0}] = {1}", key, command.GetProviderSpecificParameterText(key));
                    command.AddParameterWithValue(value, key);
                }
            }
            return whereClause.ToString();
        }

        public Guid Result { private set; get; }
    }
}
