/*
 * A LINQ to SQL data context for the message log tables. The parameterless constructor reads its
 * connection string from the add-in settings. The constructors that take no mapping source share
 * one attribute-based mapping. MessageLogs returns the mapped MessageLog table for building
 * queries.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Properties;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.MessageLogReprocess
{
	[Database(Name = "eCargo")]
	public class MessageLogDataContext : DataContext
	{
		/// <summary>
		/// Static, so every instance built without an explicit mapping source uses this same
		/// mapping source.
		/// </summary>
		private static MappingSource mappingSource = new AttributeMappingSource();

		public MessageLogDataContext()
			: base(Settings.Default.eCargoConnectionString, mappingSource)
		{
		}

		public MessageLogDataContext(string connection)
			: base(connection, mappingSource)
		{

		}

		public MessageLogDataContext(IDbConnection connection)
			: base(connection, mappingSource)
		{

		}

		public MessageLogDataContext(string connection, MappingSource mappingSource)
			: base(connection, mappingSource)
		{

		}

		public MessageLogDataContext(IDbConnection connection, MappingSource mappingSource)
			: base(connection, mappingSource)
		{

		}

        public Table<MessageLog> MessageLogs
        {
            get
            {
                return GetTable<MessageLog>();
            }
        }
    }
}
