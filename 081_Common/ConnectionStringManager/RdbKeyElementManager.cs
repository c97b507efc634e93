/*
 * Finds or creates a named rdbKey element under rdbKeys and reads or edits the connection string
 * stored in its connection attribute. The constructor binds the element once, and every later call
 * edits that element in memory. The instance and database name are changed by parsing with
 * OleDbConnectionStringBuilder, setting one key and writing the rebuilt string back. Unlike the
 * ibconfig variant, a missing rdbKeys container is created as well.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	internal class RdbKeyElementManager : IXmlElementManager
	{
		internal XElement RdbKeyElement { get; private set; }

		public RdbKeyElementManager(XDocument document, string key, string defaultValue)
		{
			GetOrCreateRdbKeyElement(document, key, defaultValue);
		}

		private void GetOrCreateRdbKeyElement(XDocument document, string key, string defaultValue)
		{
			// Matches on the name attribute, so every rdbKey under rdbKeys needs one or the lookup
			// throws.
			RdbKeyElement = document.Descendants("rdbKeys").Descendants("rdbKey").Where(
				 x => x.Attribute("name").Value == key).FirstOrDefault();
			if (RdbKeyElement == null)
			{
				RdbKeyElement = MakeRdbKeyElement(document, key, defaultValue);
			}
		}

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		private static XElement MakeRdbKeyElement(XDocument document, string key, string defaultValue)
		{
			Logger.Debug(x => x.Message("Creating new RDB key element - key='{0}' defaultValue='{1}'", key, defaultValue));
			XElement rdbKeysElement = document.Descendants("rdbKeys").FirstOrDefault();
			// With no rdbKeys element, a new one is added under the root element, or to the
			// document itself when it has no root.
			if (rdbKeysElement == null)
			{
				rdbKeysElement = new XElement("rdbKeys");
				(document.Root ?? (XContainer)document).Add(rdbKeysElement);
			}

			// Looks up the key again within the found container, so an existing entry is returned
			// rather than duplicated.
			XElement rdbKeyElement = rdbKeysElement.Descendants("rdbKey").Where(x => x.Attribute("name").Value == key).FirstOrDefault();
			if (rdbKeyElement == null)
			{
				rdbKeyElement = new XElement("rdbKey");
				rdbKeyElement.SetAttributeValue("name", key);
				rdbKeyElement.SetAttributeValue("databaseProduct", "Unknown");
				// The connection string goes in an attribute here, not in a child element as in
				// ibconfig files.
				rdbKeyElement.SetAttributeValue("connection", defaultValue);
				rdbKeysElement.Add(rdbKeyElement);
			}
			return rdbKeyElement;
		}

		public void SetDatabaseInstance(string instanceName)
		{
			Logger.Debug(x => x.Message("RdbKeyElementManager attempting to set database instance to {0}", instanceName));
			// The connection attribute must exist, or .Value throws; entries made by
			// MakeRdbKeyElement always have it.
			System.Data.OleDb.OleDbConnectionStringBuilder connection = new System.Data.OleDb.OleDbConnectionStringBuilder(RdbKeyElement.Attribute("connection").Value);
			connection.DataSource = instanceName;
			RdbKeyElement.Attribute("connection").SetValue(connection.ToString());
		}

		public void SetDatabaseName(string databaseName)
		{
			Logger.Debug(x => x.Message("RdbKeyElementManager attempting to set database name to {0}", databaseName));
			System.Data.OleDb.OleDbConnectionStringBuilder connection = new System.Data.OleDb.OleDbConnectionStringBuilder(RdbKeyElement.Attribute("connection").Value);
			// Adds "Initial Catalog" if absent, otherwise replaces its value.
			connection["Initial Catalog"] = databaseName;
			RdbKeyElement.Attribute("connection").SetValue(connection.ToString());
		}

		public IDatabaseInfo GetDatabaseInfo()
		{
			if (RdbKeyElement == null) return null;
			string cs = RdbKeyElement.Attribute("connection").Value;
			System.Data.OleDb.OleDbConnectionStringBuilder connection = new System.Data.OleDb.OleDbConnectionStringBuilder(cs);
			object dbName;
			// A missing "Initial Catalog" leaves dbName null, which Convert.ToString turns into an
			// empty database name.
			connection.TryGetValue("Initial Catalog", out dbName);
			return new DatabaseInfo(connection.DataSource, Convert.ToString(dbName), cs);
		}

		public void UpdateConnectionString(string connectionString)
		{
			if (RdbKeyElement == null) return;
			// Overwrites the attribute verbatim, with no parsing.
			RdbKeyElement.Attribute("connection").Value = connectionString;
		}
	}
}
