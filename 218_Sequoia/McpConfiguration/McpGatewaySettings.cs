// Written for the build: the MCP gateway's settings (the class beside CnsGatewaySettings in 216 and NctsGatewaySettings in 069,
// which no file of the first commit holds for MCP), with the members the MCP gateway (040) reads: the application settings
// under "CYRETIX.Sequoia.Gateways.Mcp.Properties.Settings", the badges and the proxy of the "gatewayConfiguration" section
// of CYRETIX.Sequoia.Gateways.Mcp.exe.config.
namespace CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;
    using CYRETIX.Sequoia.Configuration.GatewaysCommon;

    public partial class McpGatewaySettings
    {
        /// <summary>
        /// Loads the MCP gateway's settings from the configuration file that sits beside the
        /// executing assembly. ReadSettings must succeed before any property is read, since the
        /// pass-through getters dereference objects that it creates. It fills the badge list and
        /// proxy element through the .NET configuration system from the gatewayConfiguration
        /// section, then fills the application-wide values by parsing the same file as XML. The
        /// Configuration and section objects it keeps are the ones the editing half of the class
        /// changes and saves.
        /// </summary>
        private readonly string m_ConfigurationExeFileName;
        private readonly string m_ConfigurationExeConfigFileName;

        /// <summary>
        /// Only builds the two file paths; nothing is read until ReadSettings, so construction
        /// works even when the files are absent.
        /// </summary>
        public McpGatewaySettings()
        {
            // Paths are resolved against the folder of the executing assembly, not the current
            // directory.
            string configurationExeFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            m_ConfigurationExeFileName = Path.Combine(configurationExeFilePath, "CYRETIX.Sequoia.Gateways.Mcp.exe");
            m_ConfigurationExeConfigFileName = Path.Combine(configurationExeFilePath, "CYRETIX.Sequoia.Gateways.Mcp.exe.config");
        }

        public List<BadgeConfiguration> BadgeConfigurationCollection { get; private set; }

        public GatewaySettingProxyConfigurationElement ProxySettings { get; private set; }

        internal McpApplicationSettings McpApplicationWideSettings { get; private set; }

        public string ChiefEdiWebServiceUri { get { return McpApplicationWideSettings.ChiefEdiWebServiceUri; } }

        public string OrchestrationEngineQueueName { get { return McpApplicationWideSettings.OrchestrationEngineQueueName; } }

        public int PollInterval { get { return McpApplicationWideSettings.PollInterval; } }

        public string ProxyServer { get { return ProxySettings.Server; } }

        public int ProxyPort { get { return ProxySettings.Port; } }

        public string ProxyLoginName { get { return ProxySettings.LoginName; } }

        public string ProxyPassword
        {
            get
            {
                var password = ProxySettings.Password;
                // Decrypts only when the proxy is on and a stored password exists. Otherwise it
                // returns an empty string, so an encrypted value left in the file is ignored while
                // UseProxy is false.
                return ProxySettings.UseProxy && !string.IsNullOrEmpty(password) ? GatewayDesEncryption.Decrypt(password) : string.Empty;
            }
        }

        /// <summary>
        /// Reads the gateway settings; false when the gateway's configuration file is not there.
        /// </summary>
        public bool ReadSettings()
        {
            // Only the .config file is checked; when it is missing, neither the badges nor the
            // application settings are loaded.
            if (!File.Exists(m_ConfigurationExeConfigFileName))
                return false;

            ReadGatewaySettings();
            ReadApplicationSettings();
            return true;
        }

        private void ReadApplicationSettings()
        {
            // ToDictionary throws if two setting elements share a name or one lacks a name
            // attribute. A setting without a value element maps to null.
            var settings = XDocument.Load(m_ConfigurationExeConfigFileName)
                .Descendants("CYRETIX.Sequoia.Gateways.Mcp.Properties.Settings")
                .Elements("setting")
                .ToDictionary(x => (string)x.Attribute("name"), x => (string)x.Element("value"));

            // A fresh object is built on each read, so any key absent from the file keeps its
            // default rather than an earlier value.
            McpApplicationWideSettings = new McpApplicationSettings();
            string value;
            if (settings.TryGetValue("chiefEdiWebServiceUri", out value)) McpApplicationWideSettings.ChiefEdiWebServiceUri = value;
            if (settings.TryGetValue("orchestrationEngineQueueName", out value)) McpApplicationWideSettings.OrchestrationEngineQueueName = value;
            if (settings.TryGetValue("defaultResponseQueueName", out value)) McpApplicationWideSettings.DefaultResponseQueueName = value;
            // Convert.ToInt32 turns a null value into 0, which the validator later rejects as
            // below the minimum. Non-numeric text throws FormatException here.
            if (settings.TryGetValue("pollInterval", out value)) McpApplicationWideSettings.PollInterval = Convert.ToInt32(value);
        }

        private void ReadGatewaySettings()
        {
            var configuration = ConfigurationManager.OpenExeConfiguration(m_ConfigurationExeFileName);
            // The as-cast yields null when the section is missing or of another type.
            var gatewaySection = configuration.GetSection("gatewayConfiguration") as GatewaySettingConfigurationSection;
            m_Configuration = configuration; // kept for SaveChanges (McpGatewaySettingsEditing.cs)
            m_GatewaySection = gatewaySection;

            BadgeConfigurationCollection = new List<BadgeConfiguration>();
            // Without a section, the badge list stays empty and a blank proxy element stands in,
            // so the proxy getters still return values; m_GatewaySection is left null.
            if (gatewaySection == null)
            {
                ProxySettings = new GatewaySettingProxyConfigurationElement();
                return;
            }

            foreach (BadgeSettingConfigurationElement badge in gatewaySection.Badges)
            {
                // Each wrapper keeps the element it was built from, which is how
                // RemoveBadgeConfiguration finds the matching section entry.
                BadgeConfigurationCollection.Add(new BadgeConfiguration(badge));
            }

            // This is the live section element, not a copy, so proxy changes made through it are
            // part of what m_Configuration saves.
            ProxySettings = gatewaySection.ProxyConfiguration;
        }
    }
}
