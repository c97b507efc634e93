/*
 * Binds to one add entry under connectionStrings in an XDocument, chosen by its name attribute,
 * and creates the entry and the section with default values when they are missing. Later calls
 * edit or read that element's connectionString attribute in place. The setters rebuild the string
 * with an OLE DB or SQL Server builder. GetDatabaseInfo and UpdateConnectionString strip a
 * SQLOLEDB.1 provider prefix so the value parses as a SQL Server connection string.
 */
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
    internal class PetaPocoDataWarehouseDbConnectionStringElementManager : IXmlElementManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        internal XElement ConnectionStringElement { get; private set; }

        public PetaPocoDataWarehouseDbConnectionStringElementManager(XDocument document, string key, string defaultValue, string defaultProvider)
        {
            GetOrCreateConnectionStringElement(document, key, defaultValue, defaultProvider);
        }

        private void GetOrCreateConnectionStringElement(XDocument document, string key, string defaultValue, string defaultProvider)
        {
            // Searches every connectionStrings section, and the first match wins when a key
            // repeats. Every add element there must carry a name attribute, or reading its Value
            // throws.
            ConnectionStringElement = (from x in document.Descendants("connectionStrings").Descendants("add") where x.Attribute("name").Value == key select x).FirstOrDefault();
            if (ConnectionStringElement == null)
                ConnectionStringElement = MakeConnectionStringElement(document, key, defaultValue, defaultProvider);
        }

        private XElement MakeConnectionStringElement(XDocument doc, string key, string defaultValue, string defaultProvider)
        {
            Logger.Debug(x => x.Message("Creating new RDB key element - key='{0}' defaultValue='{1}'", key, defaultValue));
            // Assumes the document has a configuration element; without one, and with
            // connectionStrings also missing, the Add below throws NullReferenceException.
            var configurationElement = doc.Descendants("configuration").FirstOrDefault();

            var connectionStrings = doc.Descendants("connectionStrings").FirstOrDefault();
            if (connectionStrings == null)
            {
                connectionStrings = new XElement("connectionStrings");
                configurationElement.Add(connectionStrings);
            }

            var element = connectionStrings.Descendants("add").Where(x => x.Attribute("name").Value == key).FirstOrDefault();
            if (element == null)
            {
                element = new XElement("add");
                element.SetAttributeValue("name", key);
                element.SetAttributeValue("connectionString", defaultValue);
                // providerName is written only for a non-empty provider, so a null or empty one
                // leaves the attribute absent.
                if (!string.IsNullOrEmpty(defaultProvider))
                {
                    element.SetAttributeValue("providerName", defaultProvider);
                }

                connectionStrings.Add(element);
            }

            return element;
        }

        public void SetDatabaseInstance(string instanceName)
        {
            Logger.Debug(x => x.Message("ConnectionStringElementManager attempting to set database instance to {0}", instanceName));

            var connectionString = ConnectionStringElement.Attribute("connectionString").Value;
            
            // A connection string that contains "provider=" in any case is treated as OLE DB, and
            // any other string as SQL Server. For example, "Provider=SQLOLEDB.1;Data Source=."
            // goes to the OLE DB builder, whose ToString returns the rebuilt string with the new
            // Data Source.
            var builder = connectionString.ToLower().Contains("provider=")
                              ? (System.Data.Common.DbConnectionStringBuilder)new OleDbConnectionStringBuilder(connectionString) {DataSource = instanceName}
                              : new SqlConnectionStringBuilder(connectionString) {DataSource = instanceName};

            ConnectionStringElement.Attribute("connectionString").SetValue(builder.ToString());
        }

        public void SetDatabaseName(string databaseName)
        {
            Logger.Debug(x => x.Message("ConnectionStringElementManager attempting to set database name to {0}", databaseName));

            var connectionString = ConnectionStringElement.Attribute("connectionString").Value;

            // The OLE DB builder has no InitialCatalog property, so the collection initializer
            // sets the "Initial Catalog" key through the builder's generic key/value Add.
            var builder = connectionString.ToLower().Contains("provider=")
                              ? (System.Data.Common.DbConnectionStringBuilder)new OleDbConnectionStringBuilder(connectionString) {{"Initial Catalog", databaseName}}
                              : new SqlConnectionStringBuilder(connectionString) {InitialCatalog = databaseName};

            ConnectionStringElement.Attribute("connectionString").SetValue(builder.ToString());
        }

        public IDatabaseInfo GetDatabaseInfo()
        {
            if (ConnectionStringElement == null)
                return null;


            var connectionString = ConnectionStringElement.Attribute("connectionString").Value;

            if (!string.IsNullOrEmpty(connectionString))
            {
                // Only the exact text "Provider=SQLOLEDB.1;" is removed, because
                // SqlConnectionStringBuilder rejects a Provider keyword. For example,
                // "Provider=SQLOLEDB.1;Data Source=.;Initial Catalog=SequoiaDB" becomes "Data
                // Source=.;Initial Catalog=SequoiaDB", giving DataSource "." and InitialCatalog
                // "SequoiaDB".
                connectionString = connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty);
            }

            // A separate builder is used for logging, so the Password entry can be dropped from
            // the logged text without touching the string returned in DatabaseInfo.
            var loggedBuilder = new SqlConnectionStringBuilder(connectionString);
            loggedBuilder.Remove("Password");
            Logger.Debug(x => x.Message("Connection string is {0}", loggedBuilder.ConnectionString));

            var builder = new SqlConnectionStringBuilder(connectionString);

            return new DatabaseInfo(builder.DataSource, builder.InitialCatalog, connectionString);
        }

        /// <summary>
        /// Updates ConnectionStringElement from the connection string
        /// </summary>
        public void UpdateConnectionString(string connectionString)
        {
            if (ConnectionStringElement == null)
                return;

            if (!string.IsNullOrEmpty(connectionString))
            {
                // The string is stored without the provider prefix, so later SetDatabaseInstance
                // and SetDatabaseName calls no longer find "provider=" and use the SQL Server
                // builder.
                connectionString = connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty);
            }

            ConnectionStringElement.Attribute("connectionString").Value = connectionString;
        }
    }
}
