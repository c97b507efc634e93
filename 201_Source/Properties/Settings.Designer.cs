// written for the build: the settings the proxies read (no Settings.Designer.cs came with the first commit); the defaults
// are the client endpoint names of the exe.config, as in the other service hosts (e.g. 095's Settings)
namespace CYRETIX.Sequoia.WorksheetService.Properties
{
    using System.Configuration;

    public sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [ApplicationScopedSetting]
        [DefaultSettingValue("endPointCrmServiceNetTcp")]
        public string CrmServiceEndpointName => (string)this["CrmServiceEndpointName"];

        [ApplicationScopedSetting]
        [DefaultSettingValue("endPointDeclarationServiceNetTcp")]
        public string DeclarationServiceEndpointName => (string)this["DeclarationServiceEndpointName"];
    }
}
