/*
 * Picks an IConnectionStringProvider for a provider name, either given directly or inferred from a
 * connection string. Inference is a plain substring check: any string containing "Provider=" maps
 * to the OleDb name and anything else to the SqlClient name. That name then goes through the same
 * name-to-provider mapping.
 */
using System;

namespace CYRETIX.Common.DataConfiguration
{
    public static class ConnectionStringProviderFactory
    {
        public static IConnectionStringProvider GetConnectionStringProviderFromConnectionString(string connectionString)
        {
            return GetConnectionStringProviderFromProviderName(GetProviderNameFromConnectionString(connectionString));
        }

        public static IConnectionStringProvider GetConnectionStringProviderFromProviderName(string providerName)
        {
            // Names are compared with case-sensitive ordinal equality, so "system.data.sqlclient"
            // matches neither branch and reaches the exception.
            if (providerName == "System.Data.SqlClient")
            {
                return new SqlConnectionStringProvider();
            }

            if (providerName == "System.Data.OleDb")
            {
                return new OleDbConnectionStringProvider();
            }

            throw new ArgumentException(string.Format("No connection string provider registered for '{0}'", providerName), "providerName");
        }

        private static string GetProviderNameFromConnectionString(string connectionString)
        {
            // Contains is case-sensitive, so a string with "provider=" in lower case is treated as
            // SqlClient. A null connection string throws NullReferenceException here.
            if (connectionString.Contains("Provider="))
            {
                return "System.Data.OleDb";
            }

            return "System.Data.SqlClient";
        }
    }
}
