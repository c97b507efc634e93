/*
 * Deletes rows from a SQL Server declaration search table by ID, through a database obtained from
 * the injected provider using the settable ConnectionString. Set ConnectionString before calling
 * DeleteDeclarations. A null or empty ID list returns at once, with no logging and no connection.
 * Any failure is logged and then rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Common.Logging;
using CYRETIX.Common.DataAccess.PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataWarehouseDataProvider
{
    public class DataProvider : ISequoiaDataWarehouseDataProvider
    {
        #region Variables
        /// <summary>
        /// Passed with ConnectionString to GetDatabase to select the SQL Server client.
        /// </summary>
        private const string ProviderName = "System.Data.SqlClient";
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDatabaseProvider m_DatabaseProvider;
        #endregion
        #region Properties
        public string ConnectionString { get; set; }
        #endregion
        #region Constructors
        public DataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }
        #endregion
        #region Public Methods        
        public void DeleteDeclarations(IList<Guid> declarationIds)
        {
            if (declarationIds == null || !declarationIds.Any())
            {
                return;
            }

            Logger.Debug(x=>x.Message(string.Format("Deleting {0} record(s) from Sequoia Data Warehouse database", declarationIds.Count), new object[0]));

            try
            {
                using (var sdwDb = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
                {
                    // PetaPoco expands the list bound to @0 into one parameter per ID, so three
                    // IDs become IN (@0, @1, @2).
                    sdwDb.Execute("DELETE FROM [Declaration].[DeclarationSearch] WHERE [DeclarationID] IN (@0)", declarationIds);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message("Exception occurred deleting records from Declaration.DeclarationSearch table in SequoiaDataWarehouseDB", System.Array.Empty<object>()).Exception(ex));
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
        #endregion
    }
}
