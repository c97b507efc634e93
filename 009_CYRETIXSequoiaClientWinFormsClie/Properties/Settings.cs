// Written for the build: the client's settings as Program reads them (the DevExpress skin of its windows), from the
// <applicationSettings> of its exe.config.
using System.Configuration;

namespace CYRETIX.Sequoia.Client.WinFormsClient.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings s_Default = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return s_Default; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Office 2010 Blue")]
        public string Theme
        {
            get { return (string)this["Theme"]; }
        }
    }
}
