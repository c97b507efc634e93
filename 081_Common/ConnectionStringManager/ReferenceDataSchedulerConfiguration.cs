/*
 * Keeps the reference data scheduler's Settings connection string in step with the main database,
 * through a ConnectionStringElementManager bound in DoLoadConfiguration. The instance and name
 * setters call the base class first and then update the element. When a whole connection string is
 * given, every provider segment is removed first, and the reduced string goes to both the base
 * class and the element. GetSequoiaDatabaseInfo reads only the element, without calling the base.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;

using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Common.ConnectionStringManager
{
	internal class ReferenceDataSchedulerConfiguration : XmlConfigurationBase
	{
		protected IXmlElementManager SequoiaDatabaseConnectionStringElement { get; private set; }

		public ReferenceDataSchedulerConfiguration() : base("CYRETIX.Sequoia.ReferenceData.Scheduler.Service.exe.config")
		{}

		public ReferenceDataSchedulerConfiguration(string directory)
			: base("CYRETIX.Sequoia.ReferenceData.Scheduler.Service.exe.config", string.Empty, directory)
		{}

		public override void SetSequoiaDatabase(string databaseInstance, string databaseName)
		{
			base.SetSequoiaDatabase(databaseInstance, databaseName);
			SequoiaDatabaseConnectionStringElement.SetDatabaseName(databaseName);
			SequoiaDatabaseConnectionStringElement.SetDatabaseInstance(databaseInstance);
		}

		internal override void DoLoadConfiguration()
		{
			// The default string has no Provider key, matching what
			// SetSequoiaDatabaseFromConnectionString stores.
			this.SequoiaDatabaseConnectionStringElement = new ConnectionStringElementManager(this.Configuration, "CYRETIX.Sequoia.ReferenceData.Scheduler.Service.Properties.Settings.SequoiaReferenceDataConnectionString", "Database=SequoiaDB;Server=(local);Integrated Security=SSPI", "");
		}

		public override IDatabaseInfo GetSequoiaDatabaseInfo()
		{
			return this.SequoiaDatabaseConnectionStringElement.GetDatabaseInfo();
		}

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		public override void SetSequoiaDatabaseFromConnectionString(string connectionString)
		{
			Logger.Debug("In SetSequoiaDatabaseFromConnectionString()");
			// Splits on every ';', so a semicolon inside a quoted value would also split it.
			string[] connectionStringElements = connectionString.Split(new char[] { ';' });
			Logger.Debug(x => x.Message("There are {0} elements in the connection string", connectionStringElements.Length));
			StringBuilder builder = new StringBuilder();
			foreach (string connectionStringElement in connectionStringElements)
			{
				// Logs only the key before '=', so values such as passwords stay out of the debug
				// log.
				Logger.Debug(x => x.Message("Processing element '{0}'", connectionStringElement.Split('=')[0]));
				// The check ignores case and looks only at the start of the segment, so both
				// "Provider=" and "PROVIDER =" are dropped.
				if (!connectionStringElement.ToLower().StartsWith("provider"))
				{
					// Empty segments are kept, so a trailing ';' in the input stays in the output.
					if (builder.Length > 0)
					{
						builder.Append(";");
					}
					builder.Append(connectionStringElement);
				}
			}
			// Example: "Provider=SQLOLEDB.1;Integrated Security=SSPI;Initial Catalog=SequoiaDB"
			// becomes "Integrated Security=SSPI;Initial Catalog=SequoiaDB".
			string modifiedConnectionString = builder.ToString();
			base.SetSequoiaDatabaseFromConnectionString(modifiedConnectionString);
			SequoiaDatabaseConnectionStringElement.UpdateConnectionString(modifiedConnectionString);
		}
	}
}
