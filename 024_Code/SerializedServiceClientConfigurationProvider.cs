/*
 * Loads one named service client's settings from an XML file that sits beside the program, reading
 * it through the injected file system factory. Each call resolves the path, checks that the file
 * exists, deserializes the whole client list, and picks the entry whose name matches, ignoring
 * case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Client.XSockets
{
	public class SerializedServiceClientConfigurationProvider : IServiceClientConfigurationProvider
	{
		static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		readonly IFileSystemFactory m_FileSystemFactory;
		const string FileName = "XSocketsServiceClients.xml"; // beside the program; a leading ".\" was read by Mono as part of the name

		public SerializedServiceClientConfigurationProvider(IFileSystemFactory fileSystemFactory)
		{
			m_FileSystemFactory = fileSystemFactory;
		}

		public IServiceClientConfiguration GetConfiguration(string serviceClientName)
		{
			var fileName = PathHelper.ResolvePath(FileName);
			var file = m_FileSystemFactory.GetFileWrapper(fileName);
			// A missing file is logged and raised as FileNotFoundException before the try block,
			// so the catch below does not log it a second time.
			if (!file.Exists)
			{
				var message = string.Format("Could not find file:[{0}]. Could not load configuration for service client:[{1}]", fileName, serviceClientName);
				Logger.Error(_ => _.Message(message));
				throw new FileNotFoundException(message, fileName);
			}

			try
			{
				Logger.Trace(_ => _.Message("Loading [{0}] configuration from [{1}]", serviceClientName, fileName));
				var configurations = Utilities.DeserializeFromXml<List<ServiceClientConfiguration>>(file.ReadAllText());
				// If several entries share a name, the first one wins, and "chat" matches an entry
				// named "Chat".
				var configuration = configurations.FirstOrDefault(e => e.Name.Equals(serviceClientName, StringComparison.OrdinalIgnoreCase));
				if (configuration == null)
				{
					Logger.Warn(_ => _.Message("Could not find a service client configuration for [{0}] in [{1}]", serviceClientName, fileName));
					// An unknown name gives a warning and returns null instead of throwing.
					return null;
				}

				return configuration;
			}
			catch (Exception exception)
			{
				Logger.Error(_ => _.Message("Error while deserializing Service Client Configuration from [{0}]", fileName).Exception(exception));
				// A bare throw keeps the original stack trace after logging.
				throw;
			}
		}
	}
}
