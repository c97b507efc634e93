/*
 * Builds and holds a SQL Server connection string and the SqlClient provider factory. A
 * SqlConnectionStringBuilder keeps the parts. Each part setter writes through the builder and then
 * regenerates the stored string. The ConnectionString setter stores the given text, parses it into
 * the builder and records whether parsing succeeded.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using CYRETIX.Common.Constants;

namespace CYRETIX.Common.DataConfiguration
{
    public class SqlConnectionStringProvider : IConnectionStringProvider
    {
        /// <summary>
        /// Invariant name looked up in DbProviderFactories; the constructor throws if no provider
        /// is registered under it.
        /// </summary>
        private const string SqlClientProviderName = "System.Data.SqlClient";
        private const string InitalCatalogKeyName = "Initial Catalog";

        private readonly SqlConnectionStringBuilder m_ConnectionStringBuilder;
        /// <summary>
        /// After the ConnectionString setter this holds the text as given; after any part setter it
        /// holds the builder's normalised form. For example, setting "server=a;database=b" and then
        /// Server = "c" yields "Data Source=c;Initial Catalog=b".
        /// </summary>
        private string m_ConnectionString;

        public string Server
        {
            get { return m_ConnectionStringBuilder.DataSource; }
            set
            {
                m_ConnectionStringBuilder.DataSource = value;
                m_ConnectionString = m_ConnectionStringBuilder.ConnectionString;
            }
        }

        public string DatabaseName
        {
            get { return m_ConnectionStringBuilder.InitialCatalog; }
            set
            {
                m_ConnectionStringBuilder.InitialCatalog = value;
                m_ConnectionString = m_ConnectionStringBuilder.ConnectionString;
            }
        }

        public string ConnectionString
        {
            get { return m_ConnectionString; }
            set
            {
                try
                {
                    // The string is stored before parsing, so a rejected value stays in
                    // ConnectionString while IsConnectionStringValid is false.
                    m_ConnectionString = value;
                    m_ConnectionStringBuilder.ConnectionString = value;
                    IsConnectionStringValid = true;
                }
                catch (Exception)
                {
                    IsConnectionStringValid = false;
                }
            }
        }

        public bool IntegratedSecurity
        {
            get { return m_ConnectionStringBuilder.IntegratedSecurity; }
            set
            {
                m_ConnectionStringBuilder.IntegratedSecurity = value;
                m_ConnectionString = m_ConnectionStringBuilder.ConnectionString;
            }
        }

        public string UserId
        {
            get { return m_ConnectionStringBuilder.UserID; }
            set
            {
                m_ConnectionStringBuilder.UserID = value;
                m_ConnectionString = m_ConnectionStringBuilder.ConnectionString;
            }
        }

        public string Password
        {
            get { return m_ConnectionStringBuilder.Password; }
            set
            {
                m_ConnectionStringBuilder.Password = value;
                m_ConnectionString = m_ConnectionStringBuilder.ConnectionString;
            }
        }

        /// <summary>
        /// False until a ConnectionString assignment parses; the part setters never change it.
        /// </summary>
        public bool IsConnectionStringValid { get; private set; }
        public DbProviderFactory ProviderFactory { get; private set; }

        public SqlConnectionStringProvider()
        {
            ProviderFactory = DbProviderFactories.GetFactory(SqlClientProviderName);
            m_ConnectionStringBuilder = new SqlConnectionStringBuilder();
        }

        public string GetConnectionStringWithoutDatabaseName()
        {
            // Parses a copy so this instance keeps its catalog. If the stored text was rejected
            // earlier, this parse throws.
            var builderCopy = new SqlConnectionStringBuilder {ConnectionString = ConnectionString};
            // Remove also drops a "Database=" alias, since the builder maps synonyms to this key;
            // "Data Source=s;Database=d;Integrated Security=True" becomes "Data
            // Source=s;Integrated Security=True".
            builderCopy.Remove(InitalCatalogKeyName);
            return builderCopy.ConnectionString;
        }

        public void SanitiseSqlCommandParameters(DbCommand sqlCommand)
        {
           //no-op, parameters to SQL Server don't need to have the leading 'at' sign removed
        }

        public string SanitiseParameterName(string parameterName)
        {
            //Nothing is done to the parameter name as SQL Server can deal with
            //leading at sign
            return parameterName;
        }
    }
}
