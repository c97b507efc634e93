/*
 * Copies a few chosen settings from a backed-up JSON configuration into the newly installed one.
 * Both files are read as a JSON array of Name/Value pairs. Only destination entries whose name is
 * in the mergeable list take the backup's value. The whole destination list is then written back,
 * indented. A missing or empty backup leaves the destination file untouched.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.MergeConfigImpl
{
    internal class HeliosJsonConfigMerger
    {
        /// <summary>
        /// Names compared exactly and case-sensitively against each destination entry's Name.
        /// </summary>
        private readonly string[] m_MergrableNodes = new[]
        {
            "WebSocketUri",
            "Authority",
            "HeliosApiUri"
        };
        private const string WebSocketUri = "WebSocketUri";
        private const string Authority = "Authority";
        private const string HeliosApiUri = "HeliosApiUri";

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public void MergeConfig(IFileWrapper backupServerConfigFile, IFileWrapper destinationServerConfigFile)
        {
            var sourceConfigList = GetItemsFromConfiguration(backupServerConfigFile);
            // Returning here means the destination is neither read nor rewritten.
            if (!sourceConfigList.Any())
            {
                return;
            }

            // If the destination is missing or empty, this list is empty and the file is written
            // back as an empty JSON array.
            var newConfigList = GetItemsFromConfiguration(destinationServerConfigFile);

            foreach (var newConfiguration in newConfigList)
            {
                if (!m_MergrableNodes.Contains(newConfiguration.Name))
                {
                    continue;
                }

                // Several backup entries with the same name resolve to the first. Backup entries
                // with no match in the destination are never added.
                var existingConfig = sourceConfigList.FirstOrDefault(x => x.Name == newConfiguration.Name);
                if (existingConfig != null)
                {
                    // Changes the object held in newConfigList, so the change reaches the
                    // serialized output.
                    newConfiguration.Value = existingConfig.Value;
                }
            }

            // Entries outside the mergeable list are written back unchanged, in their original
            // order.
            destinationServerConfigFile.WriteAllText(JToken.FromObject(newConfigList).ToString(Formatting.Indented));
        }

        private List<HeliosConfiguration> GetItemsFromConfiguration(IFileWrapper configFile)
        {
            if (!configFile.Exists)
            {
                Logger.Warn(x => x.Message("Could not find Helios Configuration file: [{0}]", configFile.FullName));
                return new List<HeliosConfiguration>();
            }

            var jsonString = configFile.ReadAllText();
            if (!string.IsNullOrEmpty(jsonString))
            {
                return JsonConvert.DeserializeObject<List<HeliosConfiguration>>(jsonString);
            }
            return new List<HeliosConfiguration>();
        }

        /// <summary>
        /// Shape of each array element, for example {"Name": "Authority", "Value": "..."}.
        /// </summary>
        private class HeliosConfiguration
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }
    }
}
