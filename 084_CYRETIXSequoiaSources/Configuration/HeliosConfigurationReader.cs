/*
 * Loads name/value settings once, when constructed, from a HeliosConfig.json file in the executing
 * assembly's directory, then serves them by key. The constructor deserializes a JSON array of
 * HeliosConfiguration entries into a dictionary. If the directory or file is missing, it logs a
 * warning and leaves the dictionary empty. GetConfigurationValue reads only that dictionary, so a
 * running instance never sees later edits to the file.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Http.Configuration;
using System.Linq;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios.Configuration
{
    public class HeliosConfigurationReader : IHeliosConfigurationReader
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly Dictionary<string, string> m_Configurations;

        public HeliosConfigurationReader()
        {
            // Created before the early returns, so a missing directory or file still leaves an
            // empty map and lookups return string.Empty.
            m_Configurations = new Dictionary<string, string>();

            var fileSystemFactory = new FileSystemFactory();
            var assemblyFile = new System.IO.FileInfo(Assembly.GetExecutingAssembly().Location);

            if (assemblyFile.Directory == null)
            {
                Logger.Warn(m => m.Message("Could not executing assembly directory : [{0}]", assemblyFile.Directory));
                return;
            }

            var heliosConfigurationJsonFile = new System.IO.FileInfo(System.IO.Path.Combine(assemblyFile.Directory.FullName, "HeliosConfig.json"));

            var file = fileSystemFactory.GetFileWrapper(heliosConfigurationJsonFile.FullName);

            if (!file.Exists)
            {
                Logger.Warn(m => m.Message("Could not find Helios Configuration file: [{0}]", file.FullName));
                return;
            }

            var fileContents = file.ReadAllText();

            var heliosConfigurations = new List<HeliosConfiguration>();

            // An empty file skips deserialization and yields an empty list, and so an empty map.
            if (!string.IsNullOrEmpty(fileContents))
            {
                heliosConfigurations = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<List<HeliosConfiguration>>(fileContents);
            }

            // ToDictionary throws ArgumentException if two entries share a Name, which aborts
            // construction.
            m_Configurations = heliosConfigurations.Select(p => new { name = p.Name, value = p.Value})
                .ToDictionary(x => x.name, x => x.value);
        }

        /// <summary>
        /// Returns string.Empty and logs a warning for a null, empty or unknown key, so callers
        /// cannot tell a missing key from a stored empty value.
        /// </summary>
        public string GetConfigurationValue(string key)
        {
            if (!string.IsNullOrEmpty(key) && m_Configurations.ContainsKey(key))
            {
                return m_Configurations[key];
            }

            Logger.Warn(m => m.Message("Could not find Helios configuration data Key : [{0}]", key));
            return string.Empty;
        }
    }

    class HeliosConfiguration
    {
        public string Name { get; set; }
        public string SerializeAs { get; set; }
        public string Value { get; set; }
    }
}
