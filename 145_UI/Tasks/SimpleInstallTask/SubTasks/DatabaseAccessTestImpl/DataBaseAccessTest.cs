/*
 * Verifies that a SQL Server connection string's account can create, alter, insert into, delete
 * from and drop a table, using a scratch table dbo.TestDbAccess. TestAccess removes provider
 * segments from the connection string, masks any password for logging with MaskPassword, and then
 * runs the statements in order. CheckIfTableExists is called before creating the table, so a table
 * left over from an earlier run is dropped first, and again before the final drop. Failures become
 * ErrorDetail entries in the returned list, and an empty list means every statement succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using PetaPoco;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.DatabaseAccessTestImpl
{
    internal class DataBaseAccessTest
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Instance state that is never cleared, so repeated TestAccess calls on one instance add
        /// to and return this same list.
        /// </summary>
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();

        public List<IErrorDetail> TestAccess(string connectionString)
        {
            Logger.Debug(x => x.Message("Creating new Database Provider"));
            IDatabaseProvider databaseProvider = new DatabaseProvider();

            //Strip provider information leaving a sanitized connection string    
            string[] connectionStringArray = connectionString.Split(';');

            var stringBuilder = new StringBuilder();
            // Drops every segment whose lowercased text starts with "provider". For example,
            // "Provider=SQLOLEDB;Server=s;Pwd=p" becomes "Server=s;Pwd=p". A segment with a
            // leading space before the keyword is kept.
            for (int i=0; i<connectionStringArray.Length; i++)
            {
                if (!connectionStringArray[i].ToLower().StartsWith("provider"))
                {
                    stringBuilder.Append(connectionStringArray[i]);

                    // The separator is added whenever any segment follows, even if that later
                    // segment is then skipped.
                    if (i+1 < connectionStringArray.Length)
                        stringBuilder.Append(";");
                }
            }
            string sanitizedConnectionString = stringBuilder.ToString();
            string loggedConnectionString = MaskPassword(sanitizedConnectionString);

            Logger.Debug(x => x.Message($"Sanitized connection string: [{loggedConnectionString}]"));

            try
            {
                // The SqlClient provider name is fixed here, so the stripped provider segment
                // plays no part in opening the connection.
                using (var database = databaseProvider.GetDatabase(sanitizedConnectionString, "System.Data.SqlClient"))
                {
                    /*
                     * Create a test access db/table to attempt an create, create
                     */
                    if (CheckIfTableExists(database))
                    {
                        Logger.Debug(x => x.Message("Test Access table exists dropping"));
                        database.Execute("DROP TABLE dbo.TestDbAccess");
                    }
                    Logger.Debug(x => x.Message("Creating Test Access table"));
                    string createTable = "CREATE TABLE dbo.TestDbAccess(Id INTEGER CONSTRAINT PKeyMyId PRIMARY KEY)";
                    database.Execute(createTable);

                    Logger.Debug(x => x.Message("Altering Test Access table"));
                    database.Execute("ALTER TABLE  dbo.TestDbAccess ADD Name CHAR(100) NOT NULL");

                    Logger.Debug(x => x.Message("Adding test data to Test Access table "));
                    database.Execute("INSERT INTO dbo.TestDbAccess(Id, Name) VALUES (1001, 'TEST1') ");
                    database.Execute("INSERT INTO dbo.TestDbAccess(Id, Name) VALUES (2002, 'TEST2') ");

                    Logger.Debug(x => x.Message("Deleting first row from Test Access table "));
                    // Exercises DELETE permission, and row 2002 stays until the table is dropped.
                    database.Execute("DELETE dbo.TestDbAccess WHERE Id = 1001");

                    Logger.Debug(x => x.Message("Deleting Test Access table from database"));
                    // Checks again so the drop runs only if the table still exists at this point.
                    if (CheckIfTableExists(database))
                    {
                        database.Execute("DROP TABLE dbo.TestDbAccess");
                    }
                }
            }
            
            catch (SqlException sqlEx)
            {
                Logger.Debug(x => x.Message("Sql exception occured during database access test").Exception(sqlEx));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Upgrade cannot continue. The user account does not have sufficient permissions to upgrade the databases."));
                return m_ErrorDetails;
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Unexpected error occurred during database access test, check log for more information").Exception(ex));
                m_ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unexpected error occurred during database access test, check log for more information."));
                return m_ErrorDetails;
            }

            return m_ErrorDetails;

        }

        private static string MaskPassword(string connectionString)
        {
            string[] parts = connectionString.Split(';');
            for (int i = 0; i < parts.Length; i++)
            {
                // The key is the text before the first '='. A segment with no '=' is treated whole
                // as its key.
                string key = parts[i].Split('=')[0];
                string trimmedKey = key.Trim().ToLower();
                if (trimmedKey == "password" || trimmedKey == "pwd")
                {
                    // Keeps the original untrimmed key, so "Server=s; Password=abc" becomes
                    // "Server=s; Password=*****".
                    parts[i] = key + "=*****";
                }
            }
            return string.Join(";", parts);
        }

        private static bool CheckIfTableExists(IDatabase database)
        {
            //Check if Test Access table exists
            const string sqlQuery = "SELECT CASE WHEN OBJECT_ID('dbo.TestDbAccess', 'U') IS NOT NULL THEN 1 ELSE 0 END";
            // OBJECT_ID with type 'U' matches only user tables, and the CASE returns a single row
            // holding 1 or 0.
            var response = database.Query<int>(sqlQuery).ToList();
            Logger.Debug(x => x.Message(String.Format("Response from database query " + sqlQuery + " is {0}", response[0])));

            var tableExists = false;
            if (response.Any())
            {
                tableExists = response[0] == 1;
            }

            return tableExists;
        }

    }
}
