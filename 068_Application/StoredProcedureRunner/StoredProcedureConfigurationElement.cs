/*
 * Describes one stored procedure to run: its name, its schema and the name of the connection
 * string to use. All three attributes are required.
 */
using System;
using System.Configuration;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StoredProcedureRunner
{
	[Serializable]
	public class StoredProcedureConfigurationElement : ConfigurationElement
	{
		internal const string StoredProcedureToExecuteAttributeName = "procedureName";
		/// <summary>
		/// The procedure name is the element's key. The collection looks entries up and removes
		/// them by this name, not by schema.
		/// </summary>
		[ConfigurationProperty(StoredProcedureToExecuteAttributeName, IsRequired = true, IsKey = true)]
		public String ProcedureName
		{
			get { return (String)base[StoredProcedureToExecuteAttributeName]; }
			set { base[StoredProcedureToExecuteAttributeName] = value; }
		}

		internal const string SchemaAttributeName = "schemaName";
		[ConfigurationProperty(SchemaAttributeName, IsRequired = true, IsKey = false)]
		public String SchemaName
		{
			get { return (String)base[SchemaAttributeName]; }
			set { base[SchemaAttributeName] = value; }
		}

		/// <summary>
		/// Looked up in the connectionStrings section when the procedure runs.
		/// </summary>
		internal const string ConnectionStringNameAttributeName = "connectionStringName";
		[ConfigurationProperty(ConnectionStringNameAttributeName, IsRequired = true, IsKey = false)]
		public String ConnectionStringName
		{
			get { return (String)base[ConnectionStringNameAttributeName]; }
			set { base[ConnectionStringNameAttributeName] = value; }
		}
	}
}
