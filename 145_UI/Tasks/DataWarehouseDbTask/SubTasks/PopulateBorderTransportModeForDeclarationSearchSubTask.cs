/*
 * Fills the BorderTransportMode column of Declaration.DeclarationSearch in the data warehouse from
 * a view in the Sequoia database, and skips the work when any row already has a value. Execute
 * takes both connection strings from the installation metadata in the state bag and strips
 * provider entries from them. It copies every DeclarationID and mode into the global temporary
 * table ##DeclarationsToUpdate, fills in the mode text through the Sequoia connection, then writes
 * it back to DeclarationSearch. A finally block drops the temporary table, and State ends as OK,
 * NotExecuted or Error.
 */
using System.Collections.Generic;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using System;
using System.Text;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbTask.SubTasks
{
	public class PopulateBorderTransportModeForDeclarationSearchSubTask : IInstallSubTask, System.ComponentModel.INotifyPropertyChanged
    {
        private readonly CYRETIX.Common.DataAccess.PetaPoco.IDatabaseProvider m_DatabaseProvider;

        public int ParentDisplayOrder => 30;

        public int DisplayOrder => 20;

        /// <summary>
        /// Execute and the skip check write this field directly, which raises no PropertyChanged;
        /// the State setter raises it.
        /// </summary>
        private InstallStateEnum m_State;

        public InstallStateEnum State
        {
	        get => m_State;
	        set
	        {
		        m_State = value;
		        OnPropertyChanged("State");
	        }
        }

        public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();

        public string Description => "Updates existing declaration search records with Border Transport Mode.";
        public string DisplayName => "Update Declaration Search";
        public string UniqueIdentifier => "PopulateBorderTransportModeForDeclarationSearchSubTask";

        /// <summary>
        /// Replaced from the state bag on each Execute.
        /// </summary>
        private IInstallationMetaData m_MetaData;

        public PopulateBorderTransportModeForDeclarationSearchSubTask(CYRETIX.Common.DataAccess.PetaPoco.IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        public void Execute(IDictionary<string, object> setupStateBag)
        {
	        // Errors from an earlier run are cleared. The cast throws if InstallationMetaDataKey
	        // is missing or holds another type.
	        m_State = InstallStateEnum.Executing;
	        ErrorDetails.Clear();
	        m_MetaData = (IInstallationMetaData)setupStateBag["InstallationMetaDataKey"];

	        using (var dataWarehouseDb = m_DatabaseProvider.GetDatabase(SanitiseConnectionString(m_MetaData.SequoiaWarehouseDbConfigurationConnectionString), "System.Data.SqlClient"))
            {
	            Logger.Debug(x => x.Message("Forcing DataWarehouseDB connection to stay alive"));
                // A global ## temporary table lasts only while its creating session is open, so
                // the warehouse connection is kept alive across the separate Execute calls. The
                // Sequoia connection updates the same table, which needs both databases on one SQL
                // Server instance.
                dataWarehouseDb.KeepConnectionAlive = true;
                // PetaPoco measures CommandTimeout in seconds, so each statement may run for up to
                // 10 minutes.
                dataWarehouseDb.CommandTimeout = 600;

                try
                {
					// Returning here still runs the finally block, which drops the table only if
					// it exists and turns keep-alive off.
					if (HasBorderTransportModeAlreadyBeenMappedToSequoiaDataWarehouseDb(dataWarehouseDb)) return;

					using (var sequoiaDb = m_DatabaseProvider.GetDatabase(SanitiseConnectionString(m_MetaData.SequoiaDbConfigurationConnectionString), "System.Data.SqlClient"))
		            {
			            sequoiaDb.CommandTimeout = 600;
			            
			            Logger.Debug(x=>x.Message("Creating a Temp table ##DeclarationsToUpdate"));
			            // SELECT INTO creates the table with DeclarationSearch's column types and
			            // copies every row's ID and current mode.
			            dataWarehouseDb.Execute(Queries.CreateTempTable);
			            
			            Logger.Debug(x=>x.Message("Populating Temp table ##DeclarationsToUpdate from SequoiaDB"));
			            // An inner join leaves declarations missing from the view with their
			            // copied value. With SQL Server's default null concatenation, a NULL code
			            // or description gives NULL. Code X with description Y gives "X - Y".
			            sequoiaDb.Execute(Queries.PopulateTempTableFromSequoiaDb);

			            Logger.Debug(x=>x.Message("Populating Declaration Search from Temp table ##DeclarationsToUpdate"));
			            dataWarehouseDb.Execute(Queries.MapTempTableValuesToDeclarationSearch);
		            }
	            }
	            catch (Exception ex)
	            {
		            Logger.Error(x=>x.Message("An unexpected exception occured when attempting to Update DeclarataionSearch table with BorderTransportMode").Exception(ex));
		            ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "An Error occured when attempting to Update DeclarataionSearch table with BorderTransportMode. See error log for further details"));
		            State = InstallStateEnum.Error;
	            }
	            finally
	            {
		            try
		            {
			            Logger.Debug(x=>x.Message("Dropping Temp table ##DeclarationsToUpdate"));
			            // A failure in this cleanup adds a second ErrorDetail after any from the
			            // main block.
			            dataWarehouseDb.Execute(Queries.DropTempTable);

			            Logger.Debug(x=>x.Message("Setting DataWarehouseDB connection keep alive to false"));
			            dataWarehouseDb.KeepConnectionAlive = false;
		            }
		            catch (Exception ex)
		            {
			            Logger.Error(x=>x.Message("An unexpected exception occured when attempting to tidy up after updating DeclarationSearch table with BorderTransportMode").Exception(ex));
			            ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "An Error occured when attempting to Update DeclarataionSearch table with BorderTransportMode. See error log for further details"));
			            State = InstallStateEnum.Error;
		            }
	            }
	        }

	        // Promotes to OK only when neither the skip check nor an error has changed the state.
	        if(State == InstallStateEnum.Executing) State = InstallStateEnum.OK;
        }

        /// <summary>
        /// Splits on ';', drops each element that begins with "provider" in any case, and rejoins
        /// the rest with ';'. For example, "Provider=P;Data Source=s;Initial Catalog=d" becomes
        /// "Data Source=s;Initial Catalog=d". An element with leading spaces before Provider is
        /// kept. A null input throws.
        /// </summary>
        private string SanitiseConnectionString(string connectionString)
        {
            var connectionStringElements = connectionString.Split(';');
            Logger.Debug(x=>x.Message("There are {0} elements in the connection string", connectionStringElements.Length));
            var builder = new StringBuilder();
            foreach (var connectionStringElement in connectionStringElements)
            {
	            // Only the part before '=' is logged, so values such as passwords are not written.
	            Logger.Debug(x=>x.Message("Processing element '{0}'", connectionStringElement.Split('=')[0]));
	            if (!connectionStringElement.ToLower().StartsWith("provider", StringComparison.InvariantCultureIgnoreCase))
                {
	                if(builder.Length > 0) builder.Append(";");
                    builder.Append(connectionStringElement);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// FirstOrDefault returns null when no row has a non-null mode. An empty string also counts
        /// as not yet mapped.
        /// </summary>
        private bool HasBorderTransportModeAlreadyBeenMappedToSequoiaDataWarehouseDb(PetaPoco.IDatabase dataWarehouseDb)
        {
            Logger.Debug(x => x.Message("Checking if BorderTransportMode already mapped to DeclarationSearch"));
            var borderTransportModeNotMapped = dataWarehouseDb.FirstOrDefault<string>(Queries.CheckIfBorderTransportModeAlreadyMapped);

            if (!string.IsNullOrEmpty(borderTransportModeNotMapped))
            {
	            Logger.Debug(x=>x.Message("Established that the DeclarationSearch table in the data warehouse database has already been updated with BorderTransportMode. No need to proceeed further"));
	            m_State = InstallStateEnum.NotExecuted;
	            return true;
            }
            return false;
        }


		#region "Events"
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// SQL text for each step. Every query except the check names ##DeclarationsToUpdate, and
		/// its global prefix lets the Sequoia connection see a table created by the warehouse
		/// connection.
		/// </summary>
		private static class Queries
		{
			public static string CheckIfBorderTransportModeAlreadyMapped => "SELECT TOP 1 BorderTransportMode FROM [Declaration].[DeclarationSearch] WHERE BorderTransportMode IS NOT NULL";
			public static string CreateTempTable =>
				@"SELECT *
            INTO ##DeclarationsToUpdate
            FROM
            (
            SELECT DeclarationID, BorderTransportMode
            FROM [Declaration].[DeclarationSearch]
            ) TempTable";
			public static string PopulateTempTableFromSequoiaDb =>
				@"UPDATE ##DeclarationsToUpdate 
            SET BorderTransportMode = dv.BorderTransportModeCode + ' - ' + dv.BorderTransportModeDescription
            FROM ##DeclarationsToUpdate 
            JOIN [Declaration].[ListDeclarationView] dv ON dv.DeclarationID = ##DeclarationsToUpdate.DeclarationID";
			public static string MapTempTableValuesToDeclarationSearch =>
				@"UPDATE [Declaration].[DeclarationSearch]
	        SET
		    BorderTransportMode = tempDb.BorderTransportMode
		    FROM ##DeclarationsToUpdate tempDb
		    JOIN [Declaration].[DeclarationSearch] ON [Declaration].[DeclarationSearch].DeclarationID = tempDb.DeclarationID";
			public static string DropTempTable =>
				"IF OBJECT_ID('tempdb..##DeclarationsToUpdate') IS NOT NULL DROP TABLE ##DeclarationsToUpdate";

		}
	}
}
