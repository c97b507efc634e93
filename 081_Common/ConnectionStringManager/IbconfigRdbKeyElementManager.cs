/*
 * Finds or creates an rdbKey element under fensaFen in an ibconfig XDocument, then reads and edits
 * the connection string kept as the text of its connection child. The constructor binds the
 * element once, and every later call changes that element in memory. Setting the instance or the
 * database name parses the text with OleDbConnectionStringBuilder, changes one key and writes the
 * builder's rebuilt string back. Saving the document is not done here.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	internal class IbconfigRdbKeyElementManager : IXmlElementManager
	{
		internal XElement RdbKeyElement { get; private set; }

		public IbconfigRdbKeyElementManager(XDocument document, string key, string defaultValue, string probeAssemblyName)
		{
			GetOrCreateRdbKeyElement(document, key, defaultValue, probeAssemblyName);
		}

		private void GetOrCreateRdbKeyElement(XDocument document, string key, string defaultValue, string probeAssemblyName)
		{
			// Matches on the name attribute, so every rdbKey under fensaFen needs that attribute
			// or the lookup throws.
			RdbKeyElement = document.Descendants("fensaFen").Descendants("rdbKey").Where(
				 x => x.Attribute("name").Value == key).FirstOrDefault();
			if (RdbKeyElement == null)
			{
				RdbKeyElement = MakeRdbKeyElement(document, key, defaultValue, probeAssemblyName);
			}
		}

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		private static XElement MakeRdbKeyElement(XDocument document, string key, string defaultValue, string probeAssemblyName)
		{
			Logger.Debug(x => x.Message("Creating new RDB key element - key='{0}' defaultValue='{1}'", key, defaultValue));
			// The document must already contain a fensaFen element; no fensaFen element is created
			// here.
			XElement fensaFenElement = document.Descendants("fensaFen").FirstOrDefault();
			// Looks up the key again, so an existing entry is returned rather than added twice.
			XElement rdbKeyElement = fensaFenElement.Descendants("rdbKey").Where(x => x.Attribute("name").Value == key).FirstOrDefault();
			if (rdbKeyElement == null)
			{
				rdbKeyElement = new XElement("rdbKey");
				rdbKeyElement.SetAttributeValue("name", key);
				rdbKeyElement.SetAttributeValue("databaseProduct", "Unknown");
				rdbKeyElement.Add(new XElement("connection", defaultValue));
				// The probeAssemblyName child is written only when a non-empty name is given.
				if (!String.IsNullOrEmpty(probeAssemblyName))
				{
					rdbKeyElement.Add(new XElement("probeAssemblyName", probeAssemblyName));
				}
				fensaFenElement.Add(rdbKeyElement);
			}
			return rdbKeyElement;
		}

		public void SetDatabaseInstance(string instanceName)
		{
			Logger.Debug(x => x.Message("IbconfigRdbKeyElementManager attempting to set database instance to {0}", instanceName));
			// The connection child must exist; First() throws if it does not. Entries created by
			// MakeRdbKeyElement always have one.
			System.Data.OleDb.OleDbConnectionStringBuilder connection = new System.Data.OleDb.OleDbConnectionStringBuilder(RdbKeyElement.Descendants("connection").First().Value);
			connection.DataSource = instanceName;
			RdbKeyElement.Descendants("connection").First().SetValue(connection.ToString());
		}

		public void SetDatabaseName(string databaseName)
		{
			Logger.Debug(x => x.Message("IbconfigRdbKeyElementManager attempting to set database name to {0}", databaseName));
			System.Data.OleDb.OleDbConnectionStringBuilder connection = new System.Data.OleDb.OleDbConnectionStringBuilder(RdbKeyElement.Descendants("connection").First().Value);
			// The indexer adds "Initial Catalog" if the string lacks it, or replaces its value if
			// present.
			connection["Initial Catalog"] = databaseName;
			RdbKeyElement.Descendants("connection").First().SetValue(connection.ToString());
		}

		public IDatabaseInfo GetDatabaseInfo()
		{
			// Returns null when no element is bound, instead of throwing.
			if (RdbKeyElement == null) return null;
			string cs = RdbKeyElement.Descendants("connection").FirstOrDefault().Value;
			System.Data.OleDb.OleDbConnectionStringBuilder connection = new System.Data.OleDb.OleDbConnectionStringBuilder(cs);
			object dbName;
			// If the key is absent, dbName stays null and Convert.ToString gives an empty string,
			// so "Data Source=.;Provider=SQLOLEDB.1" yields instance "." and database name "".
			connection.TryGetValue("Initial Catalog", out dbName);
			return new DatabaseInfo(connection.DataSource, Convert.ToString(dbName), cs);
		}

		public void UpdateConnectionString(string connectionString)
		{
			if (RdbKeyElement == null) return;
			// Stores the given string as-is, without parsing or normalising it.
			RdbKeyElement.Descendants("connection").FirstOrDefault().Value = connectionString;
		}
	}
}
