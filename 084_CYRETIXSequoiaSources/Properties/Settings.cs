// Written for the build: the Helios gateway's Properties.Settings (no Settings.Designer.cs came with the first commit), with the
// settings that HeliosGatewayController and HeliosGatewayService read, under "CYRETIX.Sequoia.Gateways.Helios.Properties.Settings"
// in the exe.config.
using System.Configuration;

namespace CYRETIX.Sequoia.Gateways.Helios.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string SendQueueName { get { return (string)this["SendQueueName"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string CdsReceiveQueueName { get { return (string)this["CdsReceiveQueueName"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string IcsDeclarationReportTimeZone { get { return (string)this["IcsDeclarationReportTimeZone"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string IcsDeclarationReportCulture { get { return (string)this["IcsDeclarationReportCulture"]; } }
    }
}
