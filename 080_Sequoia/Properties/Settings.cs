// Written for the build: the part's application settings, which Properties/Settings.Designer.cs held (not in the first commit);
// the MSMQ queue that the NCTS and CTC message services post their Helios requests to, named as the other MPE parts (022) name it.
namespace CYRETIX.Sequoia.Mpe.Ncts.Properties
{
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("heliosgatewayoutbound")]
        public string HeliosGatewayOutBound
        {
            get { return (string)this["HeliosGatewayOutBound"]; }
        }
    }
}
