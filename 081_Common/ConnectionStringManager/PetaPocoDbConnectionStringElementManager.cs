/*
 * Finds or creates one [add] entry under <connectionStrings> in an XDocument and then edits that
 * entry's connectionString attribute in memory. Nothing in this class writes the document to disk.
 * The constructor looks the entry up by its name attribute. If none exists, it adds one filled
 * with the defaults, creating the <connectionStrings> node as well if needed. SetDatabaseInstance
 * and SetDatabaseName parse the current string with an OLE DB builder when it contains a provider
 * keyword, and with a SqlClient builder otherwise. GetDatabaseInfo and UpdateConnectionString
 * instead strip the SQLOLEDB.1 provider prefix, so that SqlClient can parse the result.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using CYRETIX.Common.Logging;
using System.Reflection;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	/// <summary>
	/// Manages a ConnectionString entry element.
	/// </summary>
	internal class PetaPocoDbConnectionStringElementManager : IXmlElementManager
	{
		/// <summary>
		/// A single logger is shared by all instances and is named after this class.
		/// </summary>
		private static readonly ILoggingService Logger =
			new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Initialize a new instance of the PetaPocoDbConnectionStringElementManager class that will manage the database element
		/// contained in a ConnectionStrings node.
		/// </summary>
		/// <param name="document">The XML document containing the ConnectionStrings node.</param>
		/// <param name="key">The identifying key of the ConenctionString.</param>
		/// <param name="defaultValue">The default ConnectionString.</param>
		/// <param name="defaultProvider">The provider name written to a newly created entry.</param>
		public PetaPocoDbConnectionStringElementManager(XDocument document, string key, string defaultValue, string defaultProvider)
		{
			// When the constructor returns normally, ConnectionStringElement refers to an element
			// that is already part of the document.
			GetOrCreateConnectionStringElement(document, key, defaultValue, defaultProvider);
		}

		/// <summary>
		/// Gets the [add] element of the ConnectionStrings node managed by this instance.
		/// </summary>
		internal XElement ConnectionStringElement { get; private set; }

		/// <summary>
		/// Every [add] element under &lt;connectionStrings&gt; must carry a name attribute, because
		/// its Value is read without a null check. The search spans all &lt;connectionStrings&gt;
		/// nodes in the document, and the first match wins.
		/// </summary>
		private void GetOrCreateConnectionStringElement(XDocument document, string key, string defaultValue, string defaultProvider)
		{
			// Get the entry
			ConnectionStringElement =
				document
					.Descendants("connectionStrings")
					.Descendants("add")
					.Where(x => x.Attribute("name").Value == key)
					.FirstOrDefault();

			// If the connection string element could not be found, add at the end
			if (ConnectionStringElement == null)
			{
				// No match exists anywhere in the document on this path, so
				// MakeConnectionStringElement ends up creating a new entry.
				ConnectionStringElement =
					MakeConnectionStringElement(document, key, defaultValue, defaultProvider);
			}
		}

		private static XElement MakeConnectionStringElement(XDocument doc, string key, string defaultValue, string defaultProvider)
		{
			Logger.Debug(x => x.Message("Creating new RDB key element - key='{0}' defaultValue='{1}'", key, defaultValue));

			// A <configuration> element is required only when <connectionStrings> is missing. In
			// that case the new node is appended as its last child.
			var configuration = doc.Descendants("configuration").FirstOrDefault();

			var connectionStringsElement = doc.Descendants("connectionStrings").FirstOrDefault();
			if (connectionStringsElement == null)
			{
				connectionStringsElement = new XElement("connectionStrings");

				configuration.Add(connectionStringsElement);
			}

			// This lookup covers only the first <connectionStrings> node.
			var connectionStringElement =
				connectionStringsElement
					.Descendants("add")
					.Where(x => x.Attribute("name").Value == key)
					.FirstOrDefault();

			if (connectionStringElement == null)
			{
				connectionStringElement = new XElement("add");
				connectionStringElement.SetAttributeValue("name", key);
				connectionStringElement.SetAttributeValue("connectionString", defaultValue);

				// A null or empty provider leaves providerName out entirely, rather than writing
				// an empty attribute.
				if (!string.IsNullOrEmpty(defaultProvider))
				{
					connectionStringElement.SetAttributeValue("providerName", defaultProvider);
				}

				// The new entry is appended after any existing entries, so it becomes the last
				// [add].
				connectionStringsElement.Add(connectionStringElement);
			}

			return connectionStringElement;
		}

		public void SetDatabaseInstance(string instanceName)
		{
			Logger.Debug(x => x.Message("ConnectionStringElementManager attempting to set database instance to {0}", instanceName));

			var connectionString = ConnectionStringElement.Attribute("connectionString").Value;
			// The case-insensitive check picks the builder. A string like Provider=SQLOLEDB.1;Data
			// Source=. goes through OleDbConnectionStringBuilder and keeps its provider, while a
			// SqlClient string goes through SqlConnectionStringBuilder. Either way the whole
			// attribute is replaced with the builder's own rendering, so keyword order and values
			// may be normalized.
			var connectionStringBuilder = connectionString.ToLower().Contains("provider=") ?
				(DbConnectionStringBuilder)new OleDbConnectionStringBuilder(connectionString) {DataSource = instanceName} :
				new SqlConnectionStringBuilder(connectionString) {DataSource = instanceName};

			ConnectionStringElement.Attribute("connectionString").SetValue(connectionStringBuilder.ToString());
		}

		public void SetDatabaseName(string databaseName)
		{
			Logger.Debug(x => x.Message("ConnectionStringElementManager attempting to set database name to {0}", databaseName));

			var connectionString = ConnectionStringElement.Attribute("connectionString").Value;
			// The OLE DB builder has no InitialCatalog property, so the keyword is set through the
			// indexer instead.
			var connectionStringBuilder = connectionString.ToLower().Contains("provider=") ?
				(DbConnectionStringBuilder)new OleDbConnectionStringBuilder(connectionString) {["Initial Catalog"] = databaseName} :
				new SqlConnectionStringBuilder(connectionString) {InitialCatalog = databaseName};

			ConnectionStringElement.Attribute("connectionString").SetValue(connectionStringBuilder.ToString());
		}

		public IDatabaseInfo GetDatabaseInfo()
		{
			// Returns null when no entry is held.
			if (ConnectionStringElement == null) return null;

			var connectionString = ConnectionStringElement.Attribute("connectionString").Value;
			if (!string.IsNullOrEmpty(connectionString))
			{
				// Only the exact, case-sensitive text Provider=SQLOLEDB.1; is removed. Any other
				// provider keyword stays in the string and is rejected by
				// SqlConnectionStringBuilder with an exception.
				connectionString = connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty);
			}

			var sqlConnStrBuilder = new SqlConnectionStringBuilder(connectionString);

			// The string is logged through WithoutPassword, so any password is masked in the debug
			// output.
			Logger.Debug(x => x.Message("Connection string is {0}", WithoutPassword(sqlConnStrBuilder)));

			// The info carries the stripped string. For example, the attribute
			// Provider=SQLOLEDB.1;Data Source=srv;Initial Catalog=SequoiaDB yields DataSource srv,
			// InitialCatalog SequoiaDB and the string Data Source=srv;Initial Catalog=SequoiaDB.
			var dbInfo = new DatabaseInfo(sqlConnStrBuilder.DataSource, sqlConnStrBuilder.InitialCatalog, connectionString);

			return dbInfo;
		}

		private static string WithoutPassword(SqlConnectionStringBuilder builder)
		{
			// The password is masked on a copy, so the builder passed in keeps its real password.
			var copy = new SqlConnectionStringBuilder(builder.ConnectionString);
			if (!string.IsNullOrEmpty(copy.Password))
			{
				copy.Password = "*****";
			}

			return copy.ToString();
		}

		public void UpdateConnectionString(string connectionString)
		{
			if (ConnectionStringElement == null) return;

			if (!string.IsNullOrEmpty(connectionString))
			{
				// Stripping the prefix keeps the stored value in SqlClient form. An empty value is
				// written as given.
				connectionString = connectionString.Replace("Provider=SQLOLEDB.1;", string.Empty);
			}

			// The whole attribute is replaced. Unlike the two setters, nothing from the old string
			// is kept.
			ConnectionStringElement.Attribute("connectionString").Value = connectionString;
		}
	}
}
