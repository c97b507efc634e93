using System.Data.Common;

namespace CYRETIX.Common.DataConfiguration
{
    public interface IConnectionStringProvider
    {
        string Server { get; set; }
        string DatabaseName { get; set; }
        string ConnectionString { get; set; }
        bool IntegratedSecurity { get; set; }
        string UserId { get; set; }
        string Password { get; set; }
        bool IsConnectionStringValid { get; }
        DbProviderFactory ProviderFactory { get; }

        string GetConnectionStringWithoutDatabaseName();
        void SanitiseSqlCommandParameters(DbCommand sqlCommand);

        /// <summary>
        /// Prepares the parameter name for use in Sql statements where the initial
        /// at sign or other characters that can be ignored are removed.
        /// </summary>
        /// <param name="parameterName">Name of the parameter</param>
        /// <returns>Parameter name minus irrelevant characters</returns>
        string SanitiseParameterName(string parameterName);
    }
}
