/*
 * Runs one configured stored procedure over OLE DB. The schema and procedure names are joined into
 * the command text, and the connection string is found by its configured name. Connection strings
 * are cached in a static dictionary for the life of the process, so each name is read from
 * configuration only once.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.LongRunningProcessHostingService.Properties;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StoredProcedureRunner
{
	public class ExecuteStoredProcedure : IExecuteStoredProcedure
	{
		private static readonly ILoggingService Logger =
			new LoggerFactory().GetLoggingService(typeof(ExecuteStoredProcedure));

		private static readonly Dictionary<string, string> m_ConnectionStrings =
			new Dictionary<string, string>();

		public void ExecuteProcedure(StoredProcedureConfigurationElement storedProcedureToExecute)
		{
			Logger.Info("Executing stored procedure: " + storedProcedureToExecute.ProcedureName);
			var connectionString = GetConnectionString(storedProcedureToExecute.ConnectionStringName);

			//this gives us a bit more readability when we log the stored procedure execution
			var storedProcedureToExecuteInBracketedString =
				string.Format("[{0}].[{1}]",
				 storedProcedureToExecute.SchemaName,
				 storedProcedureToExecute.ProcedureName);

			// For example, schema "dbo" and procedure "Purge" give the command text
			// "[dbo].[Purge]", which is run as a stored procedure.
			using (var conn = new OleDbConnection(connectionString))
			using (var cmd = new OleDbCommand(storedProcedureToExecuteInBracketedString, conn))
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandTimeout = Settings.Default.StoredProcedureCommandTimeout;
				conn.Open();

				// The return value is ignored. A failure surfaces as an exception, and the `using`
				// blocks dispose the command and connection in either case.
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// The name must be present in the configuration's connectionStrings section. After the
		/// first lookup the cached value is returned, so later edits to the file are not seen.
		/// </summary>
		private static string GetConnectionString(string connectionStringName)
		{
			string connectionString;

			//have we looked up this connection string before?
			if (m_ConnectionStrings.TryGetValue(connectionStringName, out connectionString))
			{
				return connectionString;
			}

			//nope - get it from the config files
			var connstring = ConfigurationManager.ConnectionStrings[connectionStringName];

			// Only the name is logged, never the connection string itself.
			Logger.DebugFormat("Using connection string: {0}", connectionStringName);

			m_ConnectionStrings.Add(connectionStringName, connstring.ConnectionString);
			return connstring.ConnectionString;
		}
	}
}
