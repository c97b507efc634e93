using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
    /// <summary>
    /// Provides methods to read and update a named connection string in
    /// a configuration file.
    /// </summary>
    internal class ConnectionStringElementManager : IXmlElementManager
    {
        static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        internal XElement ConnectionStringElement { get; private set; }

        /// <summary>
        /// Constructs an instance for the given configuration document and connection string key.
        /// </summary>
        public ConnectionStringElementManager(XDocument document, string key, string defaultValue, string defaultProvider)
        {
            GetOrCreateConnectionStringElement(document, key, defaultValue, defaultProvider);
        }

        /// <summary>
        /// Gets the connection string element from the configuration document, creating it if it is missing.
        /// </summary>
        private void GetOrCreateConnectionStringElement(XDocument document, string key, string defaultValue, string defaultProvider)
        {
            ConnectionStringElement = document.Descendants("connectionStrings").Descendants("add")
                .Where(x => x.Attribute("name").Value == key).FirstOrDefault();

            if (ConnectionStringElement == null)
            {
                ConnectionStringElement = MakeConnectionStringElement(document, key, defaultValue, defaultProvider);
            }
        }

        /// <summary>
        /// Creates XML element with connection string details, and adds to the XML document
        /// if the element doens't already exist.
        /// </summary>
        /// <param name="doc">XML document to add connection string element to.</param>
        /// <param name="key">Name attribute value for the connection string element.</param>
        /// <param name="defaultValue">Connectionstring attribute value for the connection string element.</param>
        /// <param name="defaultProvider">Provider element value for the connection string element.</param>
        /// <returns>XML Element with required element data.</returns>
        private static XElement MakeConnectionStringElement(XDocument doc, string key, string defaultValue, string defaultProvider)
        {
            Logger.Debug(x => x.Message("Creating new RDB key element - key='{0}' defaultValue='{1}'", key, HidePassword(defaultValue)));

            var configurationElement = doc.Descendants("configuration").FirstOrDefault();
            var connectionStringsElement = doc.Descendants("connectionStrings").FirstOrDefault();

            if (connectionStringsElement == null)
            {
                connectionStringsElement = new XElement("connectionStrings");
                configurationElement.Add(connectionStringsElement);
            }
            var keyElement = connectionStringsElement.Descendants("add").Where(x => x.Attribute("name").Value == key).FirstOrDefault();

            if (keyElement == null)
            {
                keyElement = new XElement("add");
                keyElement.SetAttributeValue("name", key);
                keyElement.SetAttributeValue("connectionString", defaultValue);

                if (!string.IsNullOrEmpty(defaultProvider))
                {
                    keyElement.SetAttributeValue("providerName", defaultProvider);
                }

                connectionStringsElement.Add(keyElement);
            }
            return keyElement;
        }

        public void SetDatabaseInstance(string instanceName)
        {
            Logger.Debug(x => x.Message("ConnectionStringElementManager attempting to set database instance to {0}", instanceName));

            var connString = ConnectionStringElement.Attribute("connectionString").Value;

            DbConnectionStringBuilder database;
            if (connString.ToLower().Contains("provider="))
            {
                database = new OleDbConnectionStringBuilder(connString);
                ((OleDbConnectionStringBuilder)database).DataSource = instanceName;

            }
            else
            {
                database = new SqlConnectionStringBuilder(connString);
                ((SqlConnectionStringBuilder)database).DataSource = instanceName;
            }

            ConnectionStringElement.Attribute("connectionString").SetValue(database.ToString());
        }

        public void SetDatabaseName(string databaseName)
        {
            Logger.Debug(x => x.Message("ConnectionStringElementManager attempting to set database name to {0}", databaseName));

            var connString = ConnectionStringElement.Attribute("connectionString").Value;

            DbConnectionStringBuilder database;
            if (connString.ToLower().Contains("provider="))
            {
                database = new OleDbConnectionStringBuilder(connString);
                ((OleDbConnectionStringBuilder)database)["Initial Catalog"] = databaseName;

            }
            else
            {
                database = new SqlConnectionStringBuilder(connString);
                ((SqlConnectionStringBuilder)database).InitialCatalog = databaseName;
            }

            ConnectionStringElement.Attribute("connectionString").SetValue(database.ToString());
        }

        /// <summary>
        /// Gets information (Instance and Database name) about the connection string.
        /// </summary>
        public IDatabaseInfo GetDatabaseInfo()
        {
            if (ConnectionStringElement == null)
            {
                return null;
            }

            var connString = ConnectionStringElement.Attribute("connectionString").Value;

            Logger.Debug(x => x.Message("Connection string is {0}", HidePassword(connString)));

            string instanceName;
            string databaseName;

            if (connString.ToLower().Contains("provider="))
            {
                var database = new OleDbConnectionStringBuilder(connString);
                instanceName = database.DataSource;
                databaseName = database["Initial Catalog"].ToString();
            }
            else
            {
                var database = new SqlConnectionStringBuilder(connString);
                instanceName = database.DataSource;
                databaseName = database.InitialCatalog;
            }

            return new DatabaseInfo(instanceName, databaseName, connString);
        }

        /// <summary>
        /// Updates the connection string attribute of the element.
        /// </summary>
        /// <param name="connectionString"></param>
        public void UpdateConnectionString(string connectionString)
        {
            if (ConnectionStringElement == null)
            {
                return;
            }

            ConnectionStringElement.Attribute("connectionString").Value = connectionString;
        }

        /// <summary>
        /// Returns the connection string with any password value masked, for logging.
        /// </summary>
        private static string HidePassword(string connectionString)
        {
            try
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                foreach (var passwordKey in new[] { "Password", "Pwd" })
                {
                    if (builder.ContainsKey(passwordKey))
                    {
                        builder[passwordKey] = "*****";
                    }
                }
                return builder.ToString();
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
        }
    }
}
