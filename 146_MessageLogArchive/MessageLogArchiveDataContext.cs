/*
 * Connects to the database through LINQ to SQL and exposes the archive table as a queryable
 * source; queries built on MessageLogArchives turn into SQL only when enumerated, and the context
 * tracks the entities they return.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using CYRETIX.Sequoia.Toolbox.MessageLogArchiveAddin.Properties;
namespace CYRETIX.Sequoia.Toolbox.MessageLogArchiveAddin
{
	using System.Data.Linq.SqlClient;




	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="eCargo")]
	public class MessageLogArchiveDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Built once and shared by every context created through a constructor without a mapping
		/// parameter, so the Table and Column attributes are read only once.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new System.Data.Linq.Mapping.AttributeMappingSource();
		
		/// <summary>
		/// Takes the connection string from application settings; callers can overwrite it on
		/// Connection afterwards, as the presenter does.
		/// </summary>
		public MessageLogArchiveDataContext() : 
				base(global::CYRETIX.Sequoia.Toolbox.MessageLogArchiveAddin.Properties.Settings.Default.eCargoConnectionString, mappingSource)
		{
		}

		public MessageLogArchiveDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public MessageLogArchiveDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public MessageLogArchiveDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public MessageLogArchiveDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<MessageLogArchive> MessageLogArchives
		{
			get
			{
				return this.GetTable<MessageLogArchive>();
			}
		}
	}
	
}
#pragma warning restore 1591
