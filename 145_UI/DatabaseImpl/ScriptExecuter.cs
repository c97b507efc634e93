/*
 * Runs a SQL script against the server named by a connection string provider. ExecuteSql first
 * substitutes every VariableMap key in the script with its value. It then connects through
 * SmoServerCreator and sends the whole text as one non-query batch, so callers must fill
 * VariableMap before calling it.
 */
namespace CYRETIX.Sequoia.Server.Installer.DatabaseImpl
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Text;
    using CYRETIX.Common.DataConfiguration;
    using CYRETIX.Common.Logging;
    using Microsoft.SqlServer.Management.Common;
    using Microsoft.SqlServer.Management.Smo;

    internal class ScriptExecuter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Keys are matched as literal, case-sensitive text, and an empty key makes
        /// StringBuilder.Replace throw.
        /// </summary>
        public IDictionary<string, string> VariableMap { get; private set; }
        public IConnectionStringProvider ConnectionStringProvider { get; set; }

        public ScriptExecuter(IConnectionStringProvider connectionStringProvider)
        {
            VariableMap = new Dictionary<string, string>();
            ConnectionStringProvider = connectionStringProvider;
        }

        public void ExecuteSql(string sqlScript)
        {
            string sqlCmd = ReplaceVariables(sqlScript);

            try
            {
                Logger.Info("About to create");
                Server server = new SmoServerCreator().Create(ConnectionStringProvider);
                Logger.InfoFormat("Server: {0}", ConnectionStringProvider.Server);
                Logger.Info("About to set ImplicitTransactions...");
                server.UserOptions.ImplicitTransactions = true;
                Logger.Info("Done setting ImplicitTransactions...");
                Logger.Info("About to execute query...");
                server.ConnectionContext.ExecuteNonQuery(sqlCmd);
                Logger.Info("Finished executing query...");
            }
            catch (ExecutionFailureException ex)
            {
                Logger.InfoFormat("Error occured: {0}", ex);
                Logger.InfoFormat("Inner exception: {0}", ex.InnerException);
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Replaces each key in dictionary enumeration order, so a value that contains another key
        /// may be replaced again by a later pass. For example, {"$(Db)": "Sales"} turns "USE $(Db)"
        /// into "USE Sales".
        /// </summary>
        private string ReplaceVariables(string script)
        {
            StringBuilder sb = new StringBuilder(script);

            foreach (string key in VariableMap.Keys)
            {
                string value = VariableMap[key];
                sb.Replace(key, value);
            }

            return sb.ToString();
        }
    }
}
