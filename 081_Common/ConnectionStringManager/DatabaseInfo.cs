/*
 * Holds the instance, database name and full connection string read from a config element; the
 * values are set only in the constructor.
 */
namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	public class DatabaseInfo : IDatabaseInfo
	{
		public string Instance { get; private set; }
		public string DatabaseName { get; private set; }
		public string ConnectionString { get; private set; }

		public DatabaseInfo(string instance, string name, string connectionString)
		{
			Instance = instance;
			DatabaseName = name;
			ConnectionString = connectionString;
		}
	}
}
